<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.CalendarExamplesVBNET.Calendar.Examples.Design.Sunny.DefaultVB" %>
<html>
<head runat="server"><title>Sunny</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadDatePicker ID="RadDatePicker1" runat="server" /><br />
<radcln:RadDatePicker ID="RadDatePicker2" runat="server" /><br />
<radcln:RadDatePicker ID="RadDatePicker3" runat="server" /><br />
<radcln:RadDatePicker ID="RadDatePicker4" runat="server" /><br />
<asp:PlaceHolder ID="sharedCalendarPlaceHolder" runat="server" />
<asp:Button ID="ReservationButton" runat="server" Text="Reserve" /><br />
<radcln:RadCalendar ID="sharedCalendar" runat="server" Skin="Sunny" />
</form>
</body>
</html>
