<%@ Page Language="C#" AutoEventWireup="false" Inherits="DatePickerColumnEditor.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Date picker as a grid column editor</title>
</head>
<body>
    <form id="form1" runat="server">
        <radg:RadGrid ID="RadGrid1" runat="server">
            <Columns>
                <radg:GridBoundColumn UniqueName="Date" />
                <radg:GridEditCommandColumn />
            </Columns>
        </radg:RadGrid>
    </form>
</body>
</html>
