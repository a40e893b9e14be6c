<%@ Page Language="C#" AutoEventWireup="false" Inherits="Telerik.ExamplesCSharp.RadCalendar.Functionality.Validation.DefaultCS" %>
<html>
<head runat="server"><title>Date picker validation</title></head>
<body>
<form id="form1" runat="server">
From: <radcln:RadDatePicker ID="RadDatePicker1" runat="server" />
<asp:RequiredFieldValidator ID="validator1" runat="server" ControlToValidate="RadDatePicker1" ErrorMessage="Enter the first date" /><br />
To: <radcln:RadDatePicker ID="Raddatepicker2" runat="server" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator1" runat="server" ControlToValidate="Raddatepicker2" ErrorMessage="Enter the second date" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="Raddatepicker2" ControlToCompare="RadDatePicker1" Type="Date" Operator="GreaterThanEqual" ErrorMessage="The second date must not be before the first" /><br />
<asp:Button ID="Button1" runat="server" Text="Submit" />
</form>
</body>
</html>
