namespace Fenroto.Logistics.Customer.Web.DueIn
{
    public partial class 入庫予定Search
    {
        protected global::System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定コード;
        protected global::System.Web.UI.WebControls.PlaceHolder plh入庫予定_仕入先ID;
        protected global::System.Web.UI.WebControls.DropDownList ddl入庫予定_仕入先ID;
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫予定_予定日From;
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫予定_予定日To;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl入庫予定_ステータス;
        protected global::System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定明細_商品_商品コード;
        protected global::System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定明細_商品_商品名;
        protected global::System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定明細_商品_JANコード;
        protected global::System.Web.UI.WebControls.PlaceHolder plh入庫予定_入庫予定明細_商品_カテゴリID;
        protected global::System.Web.UI.WebControls.DropDownList ddl入庫予定_入庫予定明細_商品_カテゴリID;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    }
}
