<%@ Page Language="C#" Inherits="MicroCMSSite.PageTwo" %>
<%@ Register TagPrefix="cms" TagName="DBContent" Src="~/Controls/DBContent.ascx" %>
<html>
<body>
    <form id="form1" runat="server">
        <cms:DBContent ID="Page2" runat="server" />
        <a href="Default.aspx">Start page</a>
    </form>
</body>
</html>
