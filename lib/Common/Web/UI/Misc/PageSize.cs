using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fenroto.Common.Web.UI.Misc
{
    /// <summary>The choice of a grid's page size, from the sizes set for the whole site.</summary>
    public class PageSize : CompositeControl
    {
        /// <summary>The sizes offered, comma separated (システム設定 表示件数); the first is the default.</summary>
        public static string GlobalPageSizesString { get; set; }

        private DropDownList list;

        public event EventHandler SelectedIndexChanged;

        protected override void CreateChildControls()
        {
            list = new DropDownList { ID = "ddlPageSize", AutoPostBack = true };
            foreach (string size in (GlobalPageSizesString ?? "20").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                list.Items.Add(new ListItem(size + "件", size));
            }
            list.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
            Controls.Add(list);
        }

        public int Value
        {
            get
            {
                EnsureChildControls();
                return int.Parse(list.SelectedValue);
            }
            set
            {
                EnsureChildControls();
                list.SelectedValue = value.ToString();
            }
        }
    }
}
