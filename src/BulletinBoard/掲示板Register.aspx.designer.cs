namespace Fenroto.Logistics.Customer.Web.BulletinBoard
{
    public partial class 掲示板Register
    {
        protected global::System.Web.UI.WebControls.TextBox txt掲示板_タイトル名;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl掲示板_重要度;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx掲示板_掲載開始日;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx掲示板_掲載終了日;

        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa掲示板_コメント;
    }
}
