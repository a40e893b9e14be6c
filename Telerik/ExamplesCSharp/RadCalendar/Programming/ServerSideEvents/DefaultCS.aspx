<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Programming.ServerSideEvents.DefaultCS" %>
<html>
<head runat="server"><title>Server-side events</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" /><br />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
