<%@ Control Language="C#" AutoEventWireup="false" Inherits="ClientCalendarFiresServerEvent.Calendar" %>
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
