<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.Templates.DefaultCS" %>
<html>
<head runat="server"><title>Date-time picker templates</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadTimePicker ID="RadTimePicker1" runat="server" />
</form>
</body>
</html>
