namespace Fenroto.Logistics.Customer.Web.Common.Pages
{
    public partial class 問い合わせヤマト運輸
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField number00;
        protected global::System.Web.UI.WebControls.HiddenField number01;
        protected global::System.Web.UI.WebControls.HiddenField userid;
        protected global::System.Web.UI.WebControls.Button btn問い合わせ;
    }
}
