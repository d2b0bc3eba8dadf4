namespace Fenroto.Logistics.Customer.Web.Order
{
	public partial class 注文明細Register
	{
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ItemSelect item注文明細_商品ID;
		protected global::System.Web.UI.WebControls.TextBox txt注文明細_数量;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文明細_数量;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文明細_数量;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_数量;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_数量;
		protected global::System.Web.UI.WebControls.TextBox txt注文明細_販売単価;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文明細_販売単価;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文明細_販売単価;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_販売単価;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_販売単価;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文明細_税区分;
		protected global::System.Web.UI.WebControls.TextBox txt注文明細_消費税;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文明細_消費税;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文明細_消費税;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_消費税;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_消費税;
		protected global::System.Web.UI.WebControls.TextBox txt注文明細_販売価格;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文明細_販売価格;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文明細_販売価格;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_販売価格;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_販売価格;
		protected global::System.Web.UI.WebControls.PlaceHolder plh印字;
		protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文明細_ピッキングリスト印字;
		protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文明細_納品書印字;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn連続登録;
		protected global::System.Web.UI.WebControls.Label lblMessage;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
