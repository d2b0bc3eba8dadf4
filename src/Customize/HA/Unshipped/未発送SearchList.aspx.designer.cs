namespace Fenroto.Logistics.Customer.Web.Customize.HA.Unshipped {

    public partial class 未発送SearchList {

        protected global::System.Web.UI.WebControls.TextBox txt講座番号;

        protected global::System.Web.UI.WebControls.TextBox txt講座名;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;

        protected global::System.Web.UI.WebControls.PlaceHolder plh未発送List;

        protected global::System.Web.UI.WebControls.Label lbl未発送AllCount;

        protected global::System.Web.UI.WebControls.Label lbl未発送CountUnit;

        protected global::System.Web.UI.WebControls.DataGrid dgd未発送List;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender;

        protected global::System.Web.UI.WebControls.Button btnDummyTarget;

        protected global::System.Web.UI.WebControls.Panel pnl注文明細在庫;

        protected global::System.Web.UI.WebControls.HiddenField hdn注文ID;

        protected global::System.Web.UI.WebControls.HiddenField hdn注文コード;

        protected global::System.Web.UI.WebControls.HiddenField hdn講座番号;

        protected global::System.Web.UI.WebControls.Button btn閉じる;

        protected global::System.Web.UI.UpdatePanel upnl注文明細在庫;

        protected global::System.Web.UI.WebControls.Label lbl注文コード;

        protected global::System.Web.UI.WebControls.Label lbl講座番号;

        protected global::System.Web.UI.WebControls.Label lbl講座名;

        protected global::System.Web.UI.WebControls.Label lbl注文明細在庫AllCount;

        protected global::System.Web.UI.WebControls.Label lbl注文明細在庫CountUnit;

        protected global::System.Web.UI.WebControls.DataGrid dgd注文明細在庫List;
    }
}
