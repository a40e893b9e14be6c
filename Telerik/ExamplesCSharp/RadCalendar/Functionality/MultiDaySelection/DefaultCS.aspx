<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.MultiDaySelection.DefaultCS" %>
<html>
<head runat="server"><title>Multi-day selection</title></head>
<body>
<form id="form1" runat="server">
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
<asp:ListItem Value="true" Selected="true">Multiple days</asp:ListItem>
<asp:ListItem Value="false">Single day</asp:ListItem>
</asp:RadioButtonList>
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
