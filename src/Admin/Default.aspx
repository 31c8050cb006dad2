<%@ Page Language="C#" Inherits="MicroCMSSite.Admin.Default" ValidateRequest="false" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<html>
<body>
    <form id="form1" runat="server">
        <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
        <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
        <telerik:RadGrid ID="RadGrid1" runat="server" DataSourceID="ldsContent"
            AutoGenerateEditColumn="true" OnUpdateCommand="RadGrid1_UpdateCommand">
            <MasterTableView DataKeyNames="MWebContentID" />
        </telerik:RadGrid>
        <asp:LinqDataSource ID="ldsContent" runat="server"
            ContextTypeName="MicroCMSSite.DataThings.DataAccessDataContext" TableName="MWebContent" />
    </form>
</body>
</html>
