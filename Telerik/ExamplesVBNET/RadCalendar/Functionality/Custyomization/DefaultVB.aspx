<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Functionality.Custyomization.DefaultVB" %>
<html>
<head runat="server"><title>Date picker customization</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatepicker1" runat="server" /><br />
<radcln:RadDatePicker ID="RadDatepicker2" runat="server" />
</form>
</body>
</html>
