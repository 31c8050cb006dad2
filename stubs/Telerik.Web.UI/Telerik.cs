// Stand-in for Telerik UI for ASP.NET AJAX, a commercial library that no registry serves: only what
// the site's code and markup use. RadGrid rides on ASP.NET's own GridView.
using System;
using System.Collections;
using System.Collections.Specialized;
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

        public bool AutoGenerateEditColumn
        {
            get { return this.AutoGenerateEditButton; }
            set { this.AutoGenerateEditButton = value; }
        }

        public event EventHandler<GridCommandEventArgs> UpdateCommand;

        /// <summary>Raises UpdateCommand in place of the data source's update, then lists again.</summary>
        protected override void OnRowUpdating(GridViewUpdateEventArgs e)
        {
            e.Cancel = true;
            this.UpdateCommand?.Invoke(this, new GridCommandEventArgs { Item = new GridEditableItem(e.Keys, e.NewValues) });
            this.EditIndex = -1;
        }
    }

    public class GridTableView
    {
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }
    }

    public class GridCommandEventArgs : EventArgs
    {
        public GridEditableItem Item { get; internal set; }
    }

    public class GridEditableItem
    {
        private readonly IOrderedDictionary keys, values;

        internal GridEditableItem(IOrderedDictionary keys, IOrderedDictionary values)
        {
            this.keys = keys;
            this.values = values;
        }

        public object GetDataKeyValue(string keyName)
        {
            return this.keys[keyName];
        }

        /// <summary>Sets the edited values on the data item's properties of the same names.</summary>
        public void UpdateValues(object dataItem)
        {
            foreach (DictionaryEntry value in this.values)
            {
                var property = dataItem.GetType().GetProperty((string)value.Key);
                property.SetValue(dataItem, Convert.ChangeType(value.Value, property.PropertyType), null);
            }
        }
    }
}
