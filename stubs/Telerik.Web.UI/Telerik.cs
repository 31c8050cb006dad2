// Stand-in for Telerik UI for ASP.NET AJAX, a commercial library that no registry serves: only what
// the site's code and markup use. RadGrid rides on ASP.NET's own GridView.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : ScriptManager
    {
    }

    /// <summary>A plain control: the pages set no AJAX settings.</summary>
    public class RadAjaxManager : Control
    {
    }

    public class RadGrid : GridView
    {
        private GridTableView masterTableView;

        /// <summary>Built by the markup; its DataKeyNames are the grid's.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView
        {
            get { return this.masterTableView; }
            set { this.masterTableView = value; this.DataKeyNames = value.DataKeyNames; }
        }
    }

    public class GridTableView
    {
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }
    }
}
