<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.MultiMonthView.DefaultCS" %>
<html>
<head runat="server"><title>Multi-month view</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" MultiViewRows="2" MultiViewColumns="3" />
</form>
</body>
</html>
