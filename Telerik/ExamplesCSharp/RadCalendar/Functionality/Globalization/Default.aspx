<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.Globalization.DefaultCS" %>
<html>
<head runat="server"><title>Globalization</title></head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="CulturesList" runat="server" AutoPostBack="true" /><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
OK: <asp:TextBox ID="OkTB" runat="server" Text="OK" />
Cancel: <asp:TextBox ID="CancelTB" runat="server" Text="Cancel" />
Today: <asp:TextBox ID="TodayTB" runat="server" Text="Today" />
<asp:Button ID="BtnSet" runat="server" Text="Set" /><br />
<radcln:RadCalendar ID="calendar1" runat="server" />
</form>
</body>
</html>
