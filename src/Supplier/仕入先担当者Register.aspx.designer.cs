namespace Fenroto.Logistics.Customer.Web.Supplier
{
  public partial class 仕入先担当者Register
  {
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_仕入先担当者名;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先担当者_仕入先担当者名;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先担当者_仕入先担当者名;
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_仕入先担当者名カナ;
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_部署;
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_役職;
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_電話番号;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先担当者_電話番号;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先担当者_電話番号;
    protected global::System.Web.UI.WebControls.TextBox txt仕入先担当者_FAX番号;
    protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa仕入先担当者_備考;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn連続登録;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
  }
}
