namespace Fenroto.Logistics.Customer.Web.BulletinBoard {

    public partial class 掲示板List {

        protected global::System.Web.UI.WebControls.PlaceHolder plh掲示板List;

        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl掲示板PageSize;

        protected global::System.Web.UI.WebControls.Label lbl掲示板AllCount;

        protected global::System.Web.UI.WebControls.Label lbl掲示板CountUnit;

        protected global::System.Web.UI.WebControls.DataGrid dgd掲示板List;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    }
}
