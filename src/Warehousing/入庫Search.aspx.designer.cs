namespace Fenroto.Logistics.Customer.Web.Warehousing {

    public partial class 入庫Search {

        protected global::System.Web.UI.WebControls.DropDownList ddl商品_カテゴリID;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫_入庫日From;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫_入庫日To;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddlイレギュラー区分;

        protected global::System.Web.UI.WebControls.DropDownList ddl入庫_入庫予定_仕入先ID;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_納品番号;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl入庫_ステータス;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_入庫予定_入庫予定コード;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_入庫明細_商品_商品コード;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_入庫明細_商品_商品名;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_入庫明細_商品_型番;

        protected global::System.Web.UI.WebControls.TextBox txt入庫_入庫明細_商品_JANコード;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    }
}
