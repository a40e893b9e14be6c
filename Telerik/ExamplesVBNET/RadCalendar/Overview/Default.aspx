<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Overview.DefaultVB" %>
<html>
<head runat="server"><title>RadCalendar overview</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
