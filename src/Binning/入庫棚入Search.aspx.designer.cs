namespace Fenroto.Logistics.Customer.Web.Binning
{
    public partial class 入庫棚入Search
    {
        protected global::System.Web.UI.WebControls.DropDownList ddl棚入日別状態別入庫集計_商品_カテゴリID;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx棚入日別状態別入庫集計_棚入日From;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx棚入日別状態別入庫集計_棚入日To;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl棚入日別状態別入庫集計_入庫_イレギュラー区分;

        protected global::System.Web.UI.WebControls.TextBox txt棚入日別状態別入庫集計_商品_商品コード;

        protected global::System.Web.UI.WebControls.TextBox txt棚入日別状態別入庫集計_商品_商品名;

        protected global::System.Web.UI.WebControls.TextBox txt棚入日別状態別入庫集計_商品_型番;

        protected global::System.Web.UI.WebControls.TextBox txt棚入日別状態別入庫集計_商品_JANコード;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl棚入日別状態別入庫集計_状態;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    }
}
