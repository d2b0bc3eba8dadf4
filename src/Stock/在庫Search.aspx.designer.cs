namespace Fenroto.Logistics.Customer.Web.Stock {

    public partial class 在庫Search {

        protected global::System.Web.UI.WebControls.TextBox txt商品_商品コード;

        protected global::System.Web.UI.WebControls.TextBox txt商品_商品名;

        protected global::System.Web.UI.WebControls.TextBox txt商品_型番;

        protected global::System.Web.UI.WebControls.TextBox txt商品_JANコード;

        protected global::System.Web.UI.WebControls.DropDownList ddl商品_カテゴリID;

        protected global::System.Web.UI.WebControls.DropDownList ddl商品_仕入先ID;

        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl商品_在庫Ex_状態;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_数量From;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_数量To;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_数量From;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_数量To;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_数量From;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_数量To;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注文数From;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注文数To;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注文数From;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注文数To;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注文数From;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注文数To;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注文可能数From;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注文可能数To;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注文可能数From;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注文可能数To;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注文可能数From;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注文可能数To;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注残数From;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_注残数To;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注残数From;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_注残数To;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注残数From;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_注残数To;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_発注数From;

        protected global::System.Web.UI.WebControls.TextBox txt商品_在庫Ex_発注数To;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_発注数From;

        protected global::System.Web.UI.WebControls.CompareValidator vcmp商品_在庫Ex_発注数To;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_発注数From;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp商品_在庫Ex_発注数To;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx商品_在庫Ex_最終入庫日From;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx商品_在庫Ex_最終入庫日To;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx商品_在庫Ex_最終出荷日From;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx商品_在庫Ex_最終出荷日To;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
    }
}
