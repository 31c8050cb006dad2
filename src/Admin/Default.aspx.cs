using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
// Telerik controls
using Telerik.Web.UI;
// LINQ stuff
using System.Data.Linq;
using MicroCMSSite.DataThings;

namespace MicroCMSSite.Admin
{
    /// <summary>
    /// Default Admin Page, edits content in the database
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Page Load, nthg happens here yet
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
