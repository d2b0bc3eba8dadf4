namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
	public partial class 関連商品キーワードModify
	{
		protected global::System.Web.UI.WebControls.DropDownList ddl関連商品キーワード_商品キーワードID;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq関連商品キーワード_商品キーワードID;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq関連商品キーワード_商品キーワードID;
		protected global::System.Web.UI.WebControls.CustomValidator vcst関連商品キーワード_商品キーワードID;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccst関連商品キーワード_商品キーワードID;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
		protected global::System.Web.UI.WebControls.Label lblMessage;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
