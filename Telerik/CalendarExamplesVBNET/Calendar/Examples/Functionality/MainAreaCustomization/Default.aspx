<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.CalendarExamplesVBNET.Calendar.Examples.Functionality.MainAreaCustomization.DefaultVB" %>
<html>
<head runat="server"><title>Main area customization</title></head>
<body>
<form id="form1" runat="server">
<asp:CheckBox ID="chkEnableMultiSelect" runat="server" AutoPostBack="true" Text="Multi-select" /><br />
<asp:CheckBox ID="chkEnableViewSelector" runat="server" AutoPostBack="true" Text="View selector" /><br />
<asp:CheckBox ID="chkShowColumnHeaders" runat="server" AutoPostBack="true" Text="Column headers" /><br />
<asp:CheckBox ID="chkUseColumnHeadersAsSelectors" runat="server" AutoPostBack="true" Text="Column headers as selectors" /><br />
<asp:CheckBox ID="chkShowRowHeaders" runat="server" AutoPostBack="true" Text="Row headers" /><br />
<asp:CheckBox ID="chkUseRowHeadersAsSelectors" runat="server" AutoPostBack="true" Text="Row headers as selectors" /><br />
<asp:DropDownList ID="ddlMonthLayout" runat="server" AutoPostBack="true">
<asp:ListItem Value="Layout_7columns_x_6rows">7 columns x 6 rows</asp:ListItem>
<asp:ListItem Value="Layout_7rows_x_6columns">7 rows x 6 columns</asp:ListItem>
</asp:DropDownList>
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
