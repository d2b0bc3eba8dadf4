namespace Fenroto.Logistics.Customer.Web.Category
{
    public partial class カテゴリModify
    {
        protected global::System.Web.UI.WebControls.TextBox txtカテゴリ_カテゴリ名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqカテゴリ_カテゴリ名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqカテゴリ_カテゴリ名;
        protected global::System.Web.UI.WebControls.TextBox txtカテゴリ_表示順;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqカテゴリ_表示順;
        protected global::System.Web.UI.WebControls.CompareValidator vcmpカテゴリ_表示順;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqカテゴリ_表示順;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmpカテゴリ_表示順;
        protected global::System.Web.UI.WebControls.Label lblカテゴリ_カテゴリID;
        protected global::System.Web.UI.WebControls.Label lblカテゴリ_更新日;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
