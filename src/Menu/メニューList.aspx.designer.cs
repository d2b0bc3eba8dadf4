namespace Fenroto.Logistics.Customer.Web.Menu
{
    public partial class メニューList
    {
        protected global::System.Web.UI.WebControls.PlaceHolder plhメニューList;
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctlメニューPageSize;
        protected global::System.Web.UI.WebControls.Label lblメニューAllCount;
        protected global::System.Web.UI.WebControls.DataGrid dgdメニューList;
    }
}
