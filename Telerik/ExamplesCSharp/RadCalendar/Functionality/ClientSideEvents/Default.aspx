<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.ClientSideEvents.DefaultCS" %>
<html>
<head runat="server"><title>Date picker client-side events</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatePicker1" runat="server" /><br />
<radcln:RadDatePicker ID="RadDatePicker2" runat="server" />
</form>
</body>
</html>
