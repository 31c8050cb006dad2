using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MicroCMSSite.DataThings;

namespace MicroCMSSite 
{
    /// <summary>
    /// Page two is a content only page
    /// </summary>
    public partial class PageTwo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// The ID "Page2" is the PageName key this page's content is looked up by.
        /// </summary>
        protected global::MicroCMSSite.Controls.DBContent Page2;
    }
}
