<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.ClientAPI.DefaultCS" %>
<html>
<head runat="server"><title>Date-time picker client API</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDateTimePicker ID="RadDateTimePicker1" runat="server" />
</form>
</body>
</html>
