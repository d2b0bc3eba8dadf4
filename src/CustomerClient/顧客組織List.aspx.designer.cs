namespace Fenroto.Logistics.Customer.Web.CustomerClient {

	public partial class 顧客組織List {

		protected global::System.Web.UI.WebControls.TreeView trv顧客組織;

		protected global::AjaxControlToolkit.ModalPopupExtender mpe顧客組織;

		protected global::System.Web.UI.WebControls.Button btnDummyTarget;

		protected global::System.Web.UI.WebControls.Panel pnl顧客組織;

		protected global::System.Web.UI.WebControls.Button btn閉じる;

		protected global::System.Web.UI.UpdatePanel upnl顧客組織;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_組織コード;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客組織_組織コード;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客組織_組織コード;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_組織名;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客組織_組織名;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客組織_組織名;

		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst顧客組織_郵便番号;

		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl顧客組織_都道府県;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_住所1;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客組織_住所1;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客組織_住所1;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_住所2;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_住所3;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_電話番号;

		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客組織_電話番号;

		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客組織_電話番号;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_FAX番号;

		protected global::System.Web.UI.WebControls.TextBox txt顧客組織_メールアドレス;

		protected global::System.Web.UI.WebControls.PlaceHolder plh顧客ユーザ_メニューグループID;

		protected global::System.Web.UI.WebControls.DropDownList ddl顧客ユーザ_メニューグループID;

		protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa顧客組織_備考;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセットFor登録;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセットFor修正;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnコピー;

		protected global::System.Web.UI.UpdateProgress updprgContent;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録ポップアップ;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正ポップアップ;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn上へ;

		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn下へ;
	}
}
