<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.ServerSideEvents.DefaultCS" %>
<html>
<head runat="server"><title>Date-time picker server-side events</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDateTimePicker ID="RadTimePicker1" runat="server" AutoPostBackControl="Both" /><br />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
