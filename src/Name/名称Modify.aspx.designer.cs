namespace Fenroto.Logistics.Customer.Web.Name
{
  public partial class 名称Modify
  {
    protected global::System.Web.UI.WebControls.Label lbl名称_名称コード;
    protected global::System.Web.UI.WebControls.TextBox txt名称_名称値1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq名称_名称値1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq名称_名称値1;
    protected global::System.Web.UI.WebControls.TextBox txt名称_名称値2;
    protected global::System.Web.UI.WebControls.TextBox txt名称_名称値3;
    protected global::System.Web.UI.WebControls.TextBox txt名称_表示順;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq名称_表示順;
    protected global::System.Web.UI.WebControls.CompareValidator vcmp名称_表示順;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq名称_表示順;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp名称_表示順;
    protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crbl名称_初期表示;
    protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crbl名称_表示;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
  }
}
