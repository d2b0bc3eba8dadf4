namespace Fenroto.Logistics.Customer.Web.CustomerUser
{
    public partial class 顧客ユーザModify
    {
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_ログインID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_ログインID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_ログインID;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_姓;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_姓;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_姓;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_名;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_姓カナ;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_姓カナ;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_姓カナ;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_名カナ;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_名カナ;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_名カナ;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_メールアドレスPC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_メールアドレスPC;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_メールアドレスPC;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_役職;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl顧客ユーザ_顧客権限;
        protected global::System.Web.UI.WebControls.PlaceHolder plh顧客ユーザ_顧客組織ID;
        protected global::System.Web.UI.WebControls.DropDownList ddl顧客ユーザ_顧客組織ID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_顧客組織ID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_顧客組織ID;
        protected global::System.Web.UI.WebControls.PlaceHolder plh顧客ユーザ_メニューグループID;
        protected global::System.Web.UI.WebControls.DropDownList ddl顧客ユーザ_メニューグループID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_メニューグループID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_メニューグループID;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_パスワード;
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa顧客ユーザ_備考;
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl顧客ユーザ_ロック;
        protected global::System.Web.UI.WebControls.TextBox txt顧客ユーザ_ログイン失敗回数;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq顧客ユーザ_ログイン失敗回数;
        protected global::System.Web.UI.WebControls.CompareValidator vcmp顧客ユーザ_ログイン失敗回数;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq顧客ユーザ_ログイン失敗回数;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp顧客ユーザ_ログイン失敗回数;
        protected global::System.Web.UI.WebControls.Label lbl顧客ユーザ_最終ログイン日時;
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl顧客ユーザ_表示;
        protected global::System.Web.UI.WebControls.Label lbl顧客ユーザ_顧客ユーザID;
        protected global::System.Web.UI.WebControls.Label lbl顧客ユーザ_更新日;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
