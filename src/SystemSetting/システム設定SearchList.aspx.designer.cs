namespace Fenroto.Logistics.Customer.Web.SystemSetting
{
    public partial class システム設定SearchList
    {
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddlシステム設定_システム設定カテゴリ;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_システム設定コード;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_システム設定名;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::System.Web.UI.WebControls.PlaceHolder plhシステム設定List;
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctlシステム設定PageSize;
        protected global::System.Web.UI.WebControls.Label lblシステム設定AllCount;
        protected global::System.Web.UI.WebControls.Label lblシステム設定CountUnit;
        protected global::System.Web.UI.WebControls.DataGrid dgdシステム設定List;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    }
}
