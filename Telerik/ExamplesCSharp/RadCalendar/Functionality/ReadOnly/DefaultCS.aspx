<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.ReadOnly.DefaultCS" %>
<html>
<head runat="server"><title>Read-only</title></head>
<body>
<form id="form1" runat="server">
<asp:CheckBox ID="EnableNavigationCheckBox" runat="server" Checked="true" AutoPostBack="true" Text="Navigation" /><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
