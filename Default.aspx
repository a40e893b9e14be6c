<%@ Page Language="C#" AutoEventWireup="false" Inherits="DefaultCS1" %>
<html>
<head><title>RadCalendar examples</title></head>
<body>
<form id="form1" runat="server">
<h1>RadCalendar examples</h1>
</form>
</body>
</html>
