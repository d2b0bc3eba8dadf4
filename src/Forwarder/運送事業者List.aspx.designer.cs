namespace Fenroto.Logistics.Customer.Web.Forwarder
{
    public partial class 運送事業者List
    {
        protected global::System.Web.UI.WebControls.PlaceHolder plh運送事業者List;

        protected global::System.Web.UI.WebControls.Label lbl運送事業者AllCount;

        protected global::System.Web.UI.WebControls.Label lbl運送事業者CountUnit;

        protected global::System.Web.UI.WebControls.DataGrid dgd運送事業者List;
    }
}
