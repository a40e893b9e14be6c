<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.CalendarExamplesVB.Design.Styles.DefaultVB" %>
<html>
<head runat="server"><title>Styles</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
