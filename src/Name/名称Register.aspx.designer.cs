namespace Fenroto.Logistics.Customer.Web.Name
{
    public partial class 名称Register
    {
        protected global::System.Web.UI.WebControls.TextBox txt名称_名称コード;
        protected global::System.Web.UI.WebControls.TextBox txt名称_名称値1;
        protected global::System.Web.UI.WebControls.TextBox txt名称_名称値2;
        protected global::System.Web.UI.WebControls.TextBox txt名称_名称値3;
        protected global::System.Web.UI.WebControls.TextBox txt名称_表示順;
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crbl名称_初期表示;
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crbl名称_表示;
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
