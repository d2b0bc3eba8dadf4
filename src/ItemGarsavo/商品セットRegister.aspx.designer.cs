namespace Fenroto.Logistics.Customer.Web.ItemGarsavo {

	public partial class 商品セットRegister {

		protected global::System.Web.UI.WebControls.DropDownList ddl商品セット_構成商品ID;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品セット_構成商品ID;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品セット_構成商品ID;

		protected global::System.Web.UI.WebControls.TextBox txt商品セット_数量;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品セット_数量;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品セット_数量;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
