namespace Fenroto.Logistics.Customer.Web.Supplier
{
	public partial class 仕入先Modify
	{
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_仕入先コード;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先_仕入先コード;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先_仕入先コード;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_仕入先名;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先_仕入先名;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先_仕入先名;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_仕入先名カナ;
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst仕入先_郵便番号;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl仕入先_都道府県;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_住所1;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先_住所1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先_住所1;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_住所2;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_住所3;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_電話番号;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq仕入先_電話番号;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq仕入先_電話番号;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_FAX番号;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_メールアドレス;
		protected global::System.Web.UI.WebControls.TextBox txt仕入先_ホームページ;
		protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa仕入先_備考;
		protected global::System.Web.UI.WebControls.Label lbl仕入先_仕入先ID;
		protected global::System.Web.UI.WebControls.Label lbl仕入先_更新日;
		protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl仕入先_表示;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn仕入先担当者登録;
		protected global::System.Web.UI.WebControls.Label lbl仕入先担当者AllCount;
		protected global::System.Web.UI.WebControls.Label lbl仕入先担当者CountUnit;
		protected global::System.Web.UI.WebControls.DataGrid dgd仕入先担当者List;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
