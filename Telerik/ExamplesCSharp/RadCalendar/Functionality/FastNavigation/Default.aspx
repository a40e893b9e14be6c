<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.FastNavigation.DefaultCS" %>
<html>
<head runat="server"><title>Fast navigation</title></head>
<body>
<form id="form1" runat="server">
<asp:CheckBox ID="EnableFastNavigationCheckBox" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="EnableFastNavigationCheckBox_CheckedChanged" Text="Month/year fast navigation" /><br />
<asp:Image ID="Image1" runat="server" ImageUrl="ExampleFiles/image1.gif" AlternateText="" />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
<asp:Image ID="Image2" runat="server" ImageUrl="ExampleFiles/image2.gif" AlternateText="" />
</form>
</body>
</html>
