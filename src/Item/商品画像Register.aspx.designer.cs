namespace Fenroto.Logistics.Customer.Web.Item
{
    public partial class 商品画像Register
    {
        protected global::System.Web.UI.WebControls.TextBox txt商品画像_ファイル大名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品画像_ファイル大名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品画像_ファイル大名;
        protected global::Fenroto.Common.Web.UI.File.AsyncImageFileUpload imgafile商品画像_ファイル大;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn連続登録;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
