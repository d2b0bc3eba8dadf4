namespace Fenroto.Logistics.Customer.Web.Binning
{
    public partial class 入庫棚入List
    {
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl入庫棚入PageSize;
        protected global::System.Web.UI.WebControls.Label lbl入庫棚入AllCount;
        protected global::System.Web.UI.WebControls.Label lbl入庫棚入CountUnit;
        protected global::System.Web.UI.WebControls.DataGrid dgd入庫棚入List;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
