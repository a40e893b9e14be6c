<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.DataBinding.DefaultVB" %>
<html>
<head runat="server"><title>Date-time picker data binding</title></head>
<body>
<form id="form1" runat="server">
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate>
<radcln:RadDateTimePicker ID="RadDateTimePicker1" runat="server" DbSelectedDate='<%# DataBinder.Eval(Container.DataItem, "Dates") %>' /><br />
</ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>
