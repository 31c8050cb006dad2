using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace MicroCMSSite.Controls
{
    /// <summary>
    /// Database Content UserControl, this is for finding content in our database
    /// </summary>
    public class DBContent : System.Web.UI.UserControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divContent;

        /// <summary>
        /// Page Load, has a simple task of making the divContent.InnerHtml = LoadContent()
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so each load queries the database again.
            this.divContent.InnerHtml = this.LoadContent();
        }

        /// <summary>
        /// Private inner function which wraps the reterieval of content in a somewhat safe blanket
        /// </summary>
        private string LoadContent()
        {
            try
            {
                using (DataThings.DataAccessDataContext context = new DataThings.DataAccessDataContext())
                {
                    // The control's ID is the lookup key, so the ID set in markup must match a
                    // PageName value exactly.
                    var filteredForPage = from C in context.MWebContent
                                          where C.PageName == this.ID
                                          select C;
                    // Count and First each send their own query, so a row removed in between makes
                    // First throw, which the catch turns into the error text.
                    if (filteredForPage.Count() == 0)
                    {
                        return "Content not found for: " + this.ID;
                    }
                    else
                    {
                        // With several rows for one name, which one comes first is not ordered
                        // here.
                        return filteredForPage.First().TheContent;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message goes into the page as HTML, unencoded.
                return "Error loading content:<br/>" + ex.Message;
            }
        }
    }
}
