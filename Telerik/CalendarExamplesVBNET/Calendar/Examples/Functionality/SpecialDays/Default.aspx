<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.CalendarExamplesVBNET.Calendar.Examples.Functionality.SpecialDays.DefaultVB" %>
<html>
<head runat="server"><title>Special days</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
