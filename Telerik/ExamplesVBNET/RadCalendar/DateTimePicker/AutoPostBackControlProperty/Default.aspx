<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.AutoPostBackControlProperty.DefaultVB" %>
<html>
<head runat="server"><title>AutoPostBackControl</title></head>
<body>
<form id="form1" runat="server">
AutoPostBackControl:
<asp:DropDownList ID="DropDownList" runat="server" AutoPostBack="true">
<asp:ListItem Value="None">None</asp:ListItem>
<asp:ListItem Value="Calendar">Calendar</asp:ListItem>
<asp:ListItem Value="TimeView">TimeView</asp:ListItem>
<asp:ListItem Value="Both">Both</asp:ListItem>
</asp:DropDownList><br />
<radcln:RadDateTimePicker ID="RadDateTimePicker1" runat="server" /><br />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
