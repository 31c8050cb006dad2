using System;
using System.Linq;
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

        /// <summary>
        /// Saves the grid's edited row to the database
        /// </summary>
        protected void RadGrid1_UpdateCommand(object sender, GridCommandEventArgs e)
        {
            GridEditableItem item = (GridEditableItem)e.Item;
            using (DataAccessDataContext context = new DataAccessDataContext())
            {
                MWebContent content = context.MWebContent.Single(c => c.MWebContentID == (int)item.GetDataKeyValue("MWebContentID"));
                item.UpdateValues(content);
                context.SubmitChanges();
            }
        }
    }
}
