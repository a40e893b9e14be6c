<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Functionality.ClientAPI.DefaultVB" %>
<html>
<head runat="server"><title>Date picker client API</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatePicker1" runat="server" />
</form>
</body>
</html>
