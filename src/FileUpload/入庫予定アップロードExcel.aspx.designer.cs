namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class 入庫予定アップロードExcel
    {
        protected global::System.Web.UI.WebControls.Label lblレイアウト_レイアウト名;

        protected global::System.Web.UI.WebControls.FileUpload fileファイル_ファイル;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqファイル_ファイル;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル_ファイル;

        protected global::System.Web.UI.WebControls.Label lblファイル_更新日;

        protected global::System.Web.UI.WebControls.Label lblファイル_更新者;

        protected global::System.Web.UI.WebControls.Label lblファイル_ファイル名;

        protected global::System.Web.UI.WebControls.Label lblファイル_データ件数;

        protected global::System.Web.UI.WebControls.Label lblファイル_ファイルサイズ;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnアップロード;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn過去データ;
    }
}
