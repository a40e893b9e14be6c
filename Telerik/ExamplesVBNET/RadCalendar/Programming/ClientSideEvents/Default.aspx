<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Programming.ClientSideEvents.DefaultVB" %>
<html>
<head runat="server"><title>Client-side events</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
