using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace MicroCMSSite
{
    /// <summary>
    /// A Page Class(also a content only page)
    /// </summary>
    public partial class PageTwo : System.Web.UI.Page
    {
        /// <summary>
        /// Standard Page_Load Event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
