namespace Fenroto.Logistics.Customer.Web.Client
{
    
    
    public partial class 得意先Register {
        
        /// <summary>
        /// txt得意先_得意先コード Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_得意先コード;
        
        /// <summary>
        /// vreq得意先_得意先コード Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq得意先_得意先コード;
        
        /// <summary>
        /// vcreq得意先_得意先コード Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_得意先コード;
        
        /// <summary>
        /// txt得意先_得意先名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_得意先名;
        
        /// <summary>
        /// vreq得意先_得意先名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq得意先_得意先名;
        
        /// <summary>
        /// vcreq得意先_得意先名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_得意先名;
        
        /// <summary>
        /// txt得意先_得意先名カナ Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_得意先名カナ;
        
        /// <summary>
        /// post得意先_郵便番号 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax post得意先_郵便番号;
        
        /// <summary>
        /// cdl得意先_都道府県 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl得意先_都道府県;
        
        /// <summary>
        /// txt得意先_住所1 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_住所1;
        
        /// <summary>
        /// vreq得意先_住所1 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq得意先_住所1;
        
        /// <summary>
        /// vcreq得意先_住所1 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_住所1;
        
        /// <summary>
        /// txt得意先_住所2 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_住所2;
        
        /// <summary>
        /// txt得意先_住所3 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_住所3;
        
        /// <summary>
        /// txt得意先_電話番号 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_電話番号;
        
        /// <summary>
        /// vreq得意先_電話番号 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq得意先_電話番号;
        
        /// <summary>
        /// vcreq得意先_電話番号 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_電話番号;
        
        /// <summary>
        /// txt得意先_FAX番号 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_FAX番号;
        
        /// <summary>
        /// txt得意先_メールアドレス Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_メールアドレス;
        
        /// <summary>
        /// txt得意先_ホームページ Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt得意先_ホームページ;
        
        /// <summary>
        /// crbl得意先_個人法人 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crbl得意先_個人法人;
        
        /// <summary>
        /// txa得意先_備考 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa得意先_備考;
        
        /// <summary>
        /// clbtn登録 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        
        /// <summary>
        /// clbtnリセット Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        
        /// <summary>
        /// clbtn戻る Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
