<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.ClientAPI.DefaultCS" %>
<html>
<head runat="server"><title>Date picker client API</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatePicker1" runat="server" />
</form>
</body>
</html>
