using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace MicroCMSSite
{
    /// <summary>
    /// Default Page Class, A simple class
    /// </summary>
    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// Default Page_Load event, nothing happens here yet
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
