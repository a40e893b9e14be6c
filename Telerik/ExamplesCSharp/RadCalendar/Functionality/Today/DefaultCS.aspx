<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.Today.DefaultCS" %>
<html>
<head runat="server"><title>Today</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
