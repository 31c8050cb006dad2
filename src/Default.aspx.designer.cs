using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MicroCMSSite
{
	public partial class _Default
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		/// <summary>
		/// The field name is this control's ID, which DBContent uses as the PageName to look up.
		/// </summary>
		protected global::MicroCMSSite.Controls.DBContent StartPage;
	}
}
