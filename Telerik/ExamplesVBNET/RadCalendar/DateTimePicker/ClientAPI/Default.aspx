<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.ClientAPI.DefaultVB" %>
<html>
<head runat="server"><title>Date-time picker client API</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDateTimePicker ID="RadDateTimePicker1" runat="server" />
</form>
</body>
</html>
