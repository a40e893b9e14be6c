<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.CalendarExamplesCS.Design.CustomHeaderAndFooter.DefaultCS" %>
<html>
<head runat="server"><title>Custom header and footer</title></head>
<body>
<form id="form1" runat="server">
<radcln:RadCalendar ID="RadCalendar1" runat="server">
<HeaderTemplate><asp:Literal ID="HeaderImage" runat="server" /></HeaderTemplate>
<FooterTemplate><asp:Literal ID="FooterImage" runat="server" /></FooterTemplate>
</radcln:RadCalendar>
</form>
</body>
</html>
