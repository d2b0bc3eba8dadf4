namespace Fenroto.Logistics.Customer.Web.Item
{
    public partial class 商品Search
    {
        protected global::System.Web.UI.WebControls.TextBox txt商品_商品コード;

        protected global::System.Web.UI.WebControls.TextBox txt商品_商品名;

        protected global::System.Web.UI.WebControls.TextBox txt商品_商品名カナ;

        protected global::System.Web.UI.WebControls.TextBox txt商品_型番;

        protected global::System.Web.UI.WebControls.TextBox txt商品_JANコード;

        protected global::System.Web.UI.WebControls.PlaceHolder plh商品_カテゴリID;

        protected global::System.Web.UI.WebControls.DropDownList ddl商品_カテゴリID;

        protected global::System.Web.UI.WebControls.PlaceHolder plh商品_仕入先ID;

        protected global::System.Web.UI.WebControls.DropDownList ddl商品_仕入先ID;

        protected global::System.Web.UI.WebControls.CheckBox chk商品_表示;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    }
}
