using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;

namespace Fenroto.Common.Web.UI.Code
{
    /// <summary>
    /// A choice from a code list: the 名称 rows of the 名称種別コード the markup names (名称値1 as text,
    /// 名称コード as value, by 表示順); the row marked 初期表示 is chosen at first and on Clear().
    /// </summary>
    public abstract class BaseCodeUserControl : CompositeControl
    {
        public string 名称種別コード { get; set; }

        /// <summary>Offers an empty choice first.</summary>
        public bool AppendBlank { get; set; }

        public bool AutoPostBack { get; set; }

        public event EventHandler SelectedIndexChanged;

        protected ListControl List { get; private set; }

        protected abstract ListControl CreateList();

        protected override void CreateChildControls()
        {
            List = CreateList();
            List.ID = "lst";
            List.AutoPostBack = AutoPostBack;
            List.Enabled = Enabled;
            List.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
            if (AppendBlank) List.Items.Add(new ListItem("", ""));
            foreach (var row in NameCache.Get(名称種別コード, null).Where(r => (string)r["表示"] != "0"))
            {
                List.Items.Add(new ListItem((string)row["名称値1"], (string)row["名称コード"]));
            }
            Controls.Add(List);
            if (!Page.IsPostBack) Clear();
        }

        public string SelectedValue
        {
            get { EnsureChildControls(); return List.SelectedValue; }
            set
            {
                EnsureChildControls();
                List.ClearSelection();
                var item = List.Items.FindByValue(value ?? "");
                if (item != null) item.Selected = true;
            }
        }

        public string SelectedText
        {
            get { EnsureChildControls(); return List.SelectedItem == null ? null : List.SelectedItem.Text; }
        }

        public override bool Enabled
        {
            get { return base.Enabled; }
            // Markup may set it before 名称種別コード: the list takes it when it is made.
            set { base.Enabled = value; if (List != null) List.Enabled = value; }
        }

        /// <summary>Chooses the initial row (初期表示 "1"), else the first choice.</summary>
        public void Clear()
        {
            EnsureChildControls();
            List.ClearSelection();
            var initial = AppendBlank ? null : NameCache.Get(名称種別コード, null).FirstOrDefault(r => (string)r["初期表示"] == "1" && (string)r["表示"] != "0");
            var item = initial == null ? null : List.Items.FindByValue((string)initial["名称コード"]);
            if (item != null) item.Selected = true;
            else if (List.Items.Count > 0 && !(List is RadioButtonList)) List.SelectedIndex = 0;
        }
    }

    public class CodeDropDownList : BaseCodeUserControl
    {
        protected override ListControl CreateList()
        {
            return new DropDownList();
        }
    }

    public class CodeRadioButtonList : BaseCodeUserControl
    {
        public RepeatDirection RepeatDirection { get; set; } = RepeatDirection.Horizontal;

        protected override ListControl CreateList()
        {
            return new RadioButtonList { RepeatDirection = RepeatDirection, RepeatLayout = RepeatLayout.Flow };
        }
    }
}

namespace Fenroto.Common.Web.UI.Code.Logic
{
    public static class CodeLogic
    {
        /// <summary>Drops the cached rows of the code list, so the code controls read it anew.</summary>
        public static void Reload(string 名称種別コード)
        {
            NameCache.Reload(名称種別コード);
        }
    }
}
