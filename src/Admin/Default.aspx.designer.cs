using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MicroCMSSite.Admin
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

        /// <summary>
        /// The grid edits stored content; the AJAX manager above needs the script manager on the
        /// page.
        /// </summary>
        protected global::Telerik.Web.UI.RadGrid RadGrid1;

        /// <summary>
        /// Data source for the grid, reading the MWebContent table.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinqDataSource ldsContent;
    }
}
