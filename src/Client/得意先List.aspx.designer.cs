namespace Fenroto.Logistics.Customer.Web.Client
{
	public partial class 得意先List
	{
		protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl得意先PageSize;
		protected global::System.Web.UI.WebControls.Label lbl得意先AllCount;
		protected global::System.Web.UI.WebControls.Label lbl得意先CountUnit;
		protected global::System.Web.UI.WebControls.DataGrid dgd得意先List;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
