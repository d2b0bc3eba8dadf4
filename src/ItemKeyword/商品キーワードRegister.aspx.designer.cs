namespace Fenroto.Logistics.Customer.Web.ItemKeyword
{
    public partial class 商品キーワードRegister
    {
        protected global::System.Web.UI.WebControls.TextBox txt商品キーワード_商品キーワード名;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品キーワード_商品キーワード名;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品キーワード_商品キーワード名;

        protected global::System.Web.UI.WebControls.TextBox txt商品キーワード_表示順;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品キーワード_表示順;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品キーワード_表示順;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品キーワード_表示順;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品キーワード_表示順;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
