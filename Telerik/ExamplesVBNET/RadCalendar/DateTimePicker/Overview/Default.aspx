<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.Overview.DefaultVB" %>
<html>
<head runat="server"><title>Date-time picker overview</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadTimePicker ID="RadTimePicker1" runat="server" />
</form>
</body>
</html>
