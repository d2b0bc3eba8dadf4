namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class アップロードExcel
    {
        protected global::System.Web.UI.WebControls.Label lblレイアウト_レイアウト名;

        protected global::System.Web.UI.WebControls.RadioButtonList rbl注文分割;

        protected global::System.Web.UI.WebControls.PlaceHolder plh分割注文数;

        protected global::System.Web.UI.WebControls.TextBox txt分割注文数;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq分割注文数;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp分割注文数;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq分割注文数;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp分割注文数;

        protected global::System.Web.UI.WebControls.FileUpload fileファイル_ファイル;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqファイル_ファイル;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル_ファイル;

        protected global::System.Web.UI.WebControls.RadioButtonList rblイレギュラー区分;

        protected global::System.Web.UI.WebControls.Label lblファイル_更新日;

        protected global::System.Web.UI.WebControls.Label lblファイル_更新者;

        protected global::System.Web.UI.WebControls.Label lblファイル_ファイル名;

        protected global::System.Web.UI.WebControls.Label lblファイル_データ件数;

        protected global::System.Web.UI.WebControls.Label lblファイル_ファイルサイズ;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnアップロード;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn過去データ;
    }
}
