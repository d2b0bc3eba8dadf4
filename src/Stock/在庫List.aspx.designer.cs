namespace Fenroto.Logistics.Customer.Web.Stock {

	public partial class 在庫List {

		protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl在庫PageSize;

		protected global::System.Web.UI.WebControls.Label lbl在庫AllCount;

		protected global::System.Web.UI.WebControls.Label lbl在庫CountUnit;

		protected global::System.Web.UI.WebControls.DataGrid dgd在庫List;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn更新;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
