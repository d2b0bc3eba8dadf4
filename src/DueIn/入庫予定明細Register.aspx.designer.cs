namespace Fenroto.Logistics.Customer.Web.DueIn
{
	public partial class 入庫予定明細Register
	{
		protected global::System.Web.UI.WebControls.PlaceHolder plh入庫予定_仕入先ID;
		protected global::System.Web.UI.WebControls.Label lbl仕入先;
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ItemSelect item入庫予定明細_商品ID;
		protected global::System.Web.UI.WebControls.TextBox txt入庫予定明細_予定数量;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq入庫予定明細_予定数量;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp入庫予定明細_予定数量;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定明細_予定数量;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp入庫予定明細_予定数量;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn連続登録;
		protected global::System.Web.UI.WebControls.Label lblMessage;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
