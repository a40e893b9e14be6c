<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc" TagName="Calendar" Src="Calendar.ascx" %>
<html>
<head runat="server"><title>Client calendar fires a server event</title></head>
<body>
<form id="form1" runat="server">
<uc:Calendar ID="Calendar1" runat="server" />
</form>
</body>
</html>
