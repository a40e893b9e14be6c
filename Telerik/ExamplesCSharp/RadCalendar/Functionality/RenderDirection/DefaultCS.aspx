<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.RenderDirection.DefaultCS" %>
<html>
<head runat="server"><title>Render direction</title></head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="RenderDirection" runat="server" AutoPostBack="true">
<asp:ListItem Value="1">A week a row</asp:ListItem>
<asp:ListItem Value="2">A week a column</asp:ListItem>
</asp:DropDownList><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
