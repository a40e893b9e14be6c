<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.Skins.DefaultCS" %>
<html>
<head runat="server"><title>Skins</title></head>
<body>
<form id="form1" runat="server">
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" DataTextField="Name" DataValueField="Name" />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
