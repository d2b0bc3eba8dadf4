namespace Fenroto.Logistics.Customer.Web.Supplier
{
  public partial class 仕入先List
  {
    protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl仕入先PageSize;

    protected global::System.Web.UI.WebControls.Label lbl仕入先AllCount;

    protected global::System.Web.UI.WebControls.Label lbl仕入先CountUnit;

    protected global::System.Web.UI.WebControls.DataGrid dgd仕入先List;

    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

    protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
  }
}
