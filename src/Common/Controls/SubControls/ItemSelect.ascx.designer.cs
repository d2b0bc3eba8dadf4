namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    public partial class ItemSelect
    {
        protected global::System.Web.UI.WebControls.TextBox txt商品コード;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品コード;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品コード;
        protected global::System.Web.UI.WebControls.CustomValidator vcst商品コード_存在;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccst商品コード_存在;
        protected global::System.Web.UI.WebControls.TextBox txt商品名;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn商品検索;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnクリア;
        protected global::System.Web.UI.WebControls.Button btnDummyTarget;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender;
        protected global::System.Web.UI.WebControls.Panel pnlSelectItem;
        protected global::System.Web.UI.WebControls.PlaceHolder plh商品_仕入先ID;
        protected global::System.Web.UI.WebControls.DropDownList ddl商品_仕入先ID;
        protected global::System.Web.UI.WebControls.TextBox txt商品_商品コード;
        protected global::System.Web.UI.WebControls.TextBox txt商品_商品名;
        protected global::System.Web.UI.WebControls.TextBox txt商品_商品名カナ;
        protected global::System.Web.UI.WebControls.TextBox txt商品_型番;
        protected global::System.Web.UI.WebControls.TextBox txt商品_JANコード;
        protected global::System.Web.UI.WebControls.PlaceHolder plh商品_カテゴリID;
        protected global::System.Web.UI.WebControls.DropDownList ddl商品_カテゴリID;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl商品_在庫_状態;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_数量From;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_数量To;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注文数From;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注文数To;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注文可能数From;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注文可能数To;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注残数From;
        protected global::System.Web.UI.WebControls.TextBox txt在庫_注残数To;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::System.Web.UI.WebControls.PlaceHolder plh商品List;
        protected global::System.Web.UI.WebControls.Label lbl商品AllCount;
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl商品PageSize;
        protected global::System.Web.UI.WebControls.DataGrid dgd商品List;
        protected global::System.Web.UI.WebControls.Button btn閉じる;
    }
}
