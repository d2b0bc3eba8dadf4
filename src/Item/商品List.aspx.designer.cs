namespace Fenroto.Logistics.Customer.Web.Item
{
	public partial class 商品List
	{
		protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl商品PageSize;
		protected global::System.Web.UI.WebControls.Label lbl商品AllCount;
		protected global::System.Web.UI.WebControls.Label lbl商品CountUnit;
		protected global::System.Web.UI.WebControls.DataGrid dgd商品List;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
