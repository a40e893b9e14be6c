<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" Inherits="Telerik.ExamplesVBNET.RadCalendar.Programming.DayRenderEvent.DefaultVB" %>
<html>
<head runat="server"><title>DayRender event</title></head>
<body>
<form id="form1" runat="server">
Day:
<asp:DropDownList ID="DatesList" runat="server" AutoPostBack="true">
<asp:ListItem>1</asp:ListItem>
<asp:ListItem>2</asp:ListItem>
<asp:ListItem>3</asp:ListItem>
<asp:ListItem>4</asp:ListItem>
<asp:ListItem>5</asp:ListItem>
<asp:ListItem>6</asp:ListItem>
<asp:ListItem>7</asp:ListItem>
<asp:ListItem>8</asp:ListItem>
<asp:ListItem>9</asp:ListItem>
<asp:ListItem>10</asp:ListItem>
<asp:ListItem>11</asp:ListItem>
<asp:ListItem>12</asp:ListItem>
<asp:ListItem>13</asp:ListItem>
<asp:ListItem>14</asp:ListItem>
<asp:ListItem>15</asp:ListItem>
<asp:ListItem>16</asp:ListItem>
<asp:ListItem>17</asp:ListItem>
<asp:ListItem>18</asp:ListItem>
<asp:ListItem>19</asp:ListItem>
<asp:ListItem>20</asp:ListItem>
<asp:ListItem>21</asp:ListItem>
<asp:ListItem>22</asp:ListItem>
<asp:ListItem>23</asp:ListItem>
<asp:ListItem>24</asp:ListItem>
<asp:ListItem>25</asp:ListItem>
<asp:ListItem>26</asp:ListItem>
<asp:ListItem>27</asp:ListItem>
<asp:ListItem>28</asp:ListItem>
<asp:ListItem>29</asp:ListItem>
<asp:ListItem>30</asp:ListItem>
<asp:ListItem>31</asp:ListItem>
</asp:DropDownList>
Colour:
<asp:DropDownList ID="ColorList" runat="server" AutoPostBack="true">
<asp:ListItem>Yellow</asp:ListItem>
<asp:ListItem>LightBlue</asp:ListItem>
<asp:ListItem>LightGreen</asp:ListItem>
<asp:ListItem>Pink</asp:ListItem>
</asp:DropDownList>
Text: <asp:TextBox ID="DayString" runat="server" Text="Event" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="Apply" /><br />
<radcln:RadCalendar ID="RadCalendar1" runat="server" />
</form>
</body>
</html>
