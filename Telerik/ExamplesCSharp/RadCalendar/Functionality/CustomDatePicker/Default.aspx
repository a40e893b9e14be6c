<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.CustomDatePicker.DefaultCS" %>
<html>
<head runat="server"><title>Custom date picker</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatePicker1" runat="server" /><br />
<radcln:RadDatePicker ID="Raddatepicker2" runat="server" />
</form>
</body>
</html>
