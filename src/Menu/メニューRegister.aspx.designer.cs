namespace Fenroto.Logistics.Customer.Web.Menu
{
  public partial class メニューRegister
  {
    protected global::System.Web.UI.WebControls.TextBox txtメニュー_メニュー名;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqメニュー_メニュー名;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqメニュー_メニュー名;
    protected global::System.Web.UI.WebControls.TextBox txtメニュー_URL;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqメニュー_URL;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqメニュー_URL;
    protected global::System.Web.UI.WebControls.TextBox txtメニュー_アセンブリ名;
    protected global::System.Web.UI.WebControls.TextBox txtメニュー_備考;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
  }
}
