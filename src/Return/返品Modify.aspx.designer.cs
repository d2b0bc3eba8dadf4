namespace Fenroto.Logistics.Customer.Web.Return
{
    public partial class 返品Modify
    {
        protected global::System.Web.UI.WebControls.TextBox txt注文_注文コード;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_依頼者名;
        protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst注文依頼主_郵便番号;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文依頼主_都道府県;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所1;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所2;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所3;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_電話番号;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_FAX番号;
        protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_メールアドレス;
        protected global::System.Web.UI.WebControls.PlaceHolder plh注文荷届先_得意先;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_得意先_得意先名;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_荷届先名;
        protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst注文荷届先_郵便番号;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文荷届先_都道府県;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所1;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所2;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所3;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_電話番号;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_FAX番号;
        protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_メールアドレス;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_注文区分;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_支払方法;
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文_ギフト区分;
        protected global::System.Web.UI.WebControls.TextBox txt注文_利用運送事業者_顧客運送事業者名;
        protected global::System.Web.UI.WebControls.TextBox txt注文_利用伝票種別_顧客伝票種別名;
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_配達指定日;
        protected global::System.Web.UI.WebControls.Label lbl配達指定日指定不可;
        protected global::System.Web.UI.WebControls.TextBox txt注文_配達指定時間帯_配達指定時間帯名;
        protected global::System.Web.UI.WebControls.TextBox txt注文_伝票品名;
        protected global::System.Web.UI.WebControls.TextBox txt注文_伝票備考;
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa注文_備考;
        protected global::System.Web.UI.WebControls.PlaceHolder plh返品明細List;
        protected global::System.Web.UI.WebControls.Label lbl返品明細AllCount;
        protected global::System.Web.UI.WebControls.Label lbl返品明細CountUnit;
        protected global::System.Web.UI.WebControls.DataGrid dgd返品明細List;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_明細合計;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_送料;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_手数料;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_調整;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_消費税;
        protected global::System.Web.UI.WebControls.TextBox txt注文金額_合計;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
