<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.DataBinding.DefaultCS" %>
<html>
<head runat="server"><title>Date picker data binding</title></head>
<body>
<form id="form1" runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="Date">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Dates") %></ItemTemplate>
<EditItemTemplate><radcln:RadDatePicker ID="picker1" runat="server" DbSelectedDate='<%# DataBinder.Eval(Container.DataItem, "Dates") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:EditCommandColumn EditText="Edit" UpdateText="Update" CancelText="Cancel" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
