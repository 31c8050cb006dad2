<%@ Page Language="C#" Inherits="MicroCMSSite._Default" %>
<%@ Register TagPrefix="cms" TagName="DBContent" Src="~/Controls/DBContent.ascx" %>
<html>
<body>
    <form id="form1" runat="server">
        <cms:DBContent ID="StartPage" runat="server" />
        <a href="Page2.aspx">Page two</a>
    </form>
</body>
</html>
