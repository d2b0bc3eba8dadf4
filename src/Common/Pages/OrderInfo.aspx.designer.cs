namespace Fenroto.Logistics.Customer.Web.Common.Pages {
    
    
    public partial class OrderInfo {
        
        /// <summary>
        /// Head1 控件。
        /// </summary>
        /// <remarks>
        /// 自動產生欄位。
        /// 若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        /// <remarks>
        /// 自動產生欄位。
        /// 若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// lblTitle 控件。
        /// </summary>
        /// <remarks>
        /// 自動產生欄位。
        /// 若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblTitle;
        
        /// <summary>
        /// lbl注文情報 控件。
        /// </summary>
        /// <remarks>
        /// 自動產生欄位。
        /// 若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl注文情報;
    }
}
