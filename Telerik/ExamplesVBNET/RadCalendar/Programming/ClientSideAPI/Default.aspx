<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Programming.ClientSideAPI.DefaultVB" %>
<html>
<head runat="server"><title>Client-side API</title></head>
<body>
<form id="form1" runat="server">
<asp:RadioButtonList ID="SingleDatesList" runat="server" />
<asp:CheckBoxList ID="MultiDatesList" runat="server" />
<asp:CheckBox ID="MultiSelectCheckBox" runat="server" AutoPostBack="true" OnCheckedChanged="MultiSelectCheckBox_CheckedChanged" />
<asp:Label ID="MultiSelectLabel" runat="server" Text="Multi-select" /><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
