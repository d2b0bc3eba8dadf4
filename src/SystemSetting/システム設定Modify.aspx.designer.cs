namespace Fenroto.Logistics.Customer.Web.SystemSetting
{
    public partial class システム設定Modify
    {
        protected global::System.Web.UI.WebControls.Label lblシステム設定_システム設定コード;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddlシステム設定_システム設定カテゴリ;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_システム設定名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqシステム設定_システム設定名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqシステム設定_システム設定名;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値1;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値2;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値3;
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txaシステム設定_備考;
        protected global::System.Web.UI.WebControls.Label lblシステム設定_更新日;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
