<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.HeaderFooterTitle.DefaultCS" %>
<html>
<head runat="server"><title>Header, footer and title</title></head>
<body>
<form id="form1" runat="server">
Title format:
<asp:DropDownList ID="DateFormat" runat="server" AutoPostBack="true">
<asp:ListItem Value="MMMM yyyy">MMMM yyyy</asp:ListItem>
<asp:ListItem Value="MMM yy">MMM yy</asp:ListItem>
<asp:ListItem Value="yyyy/MM">yyyy/MM</asp:ListItem>
</asp:DropDownList>
Navigation:
<asp:DropDownList ID="SHowNavigation" runat="server" AutoPostBack="true">
<asp:ListItem Value="true">Show</asp:ListItem>
<asp:ListItem Value="false">Hide</asp:ListItem>
</asp:DropDownList><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
