namespace Fenroto.Logistics.Customer.Web.InOutGarsavo
{
    public partial class 受払List
    {
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl受払PageSize;
        protected global::System.Web.UI.WebControls.Label lbl受払AllCount;
        protected global::System.Web.UI.WebControls.Label lbl受払CountUnit;
        protected global::System.Web.UI.WebControls.DataGrid dgd受払List;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
