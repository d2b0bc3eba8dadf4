namespace Fenroto.Logistics.Customer.Web.BulletinBoard
{
    
    
    public partial class 掲示板Modify {
        
        /// <summary>
        /// lbl掲示板_掲示板ID Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl掲示板_掲示板ID;
        
        /// <summary>
        /// txt掲示板_タイトル名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txt掲示板_タイトル名;
        
        /// <summary>
        /// vreq掲示板_タイトル名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq掲示板_タイトル名;
        
        /// <summary>
        /// vcreq掲示板_タイトル名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq掲示板_タイトル名;
        
        /// <summary>
        /// cddl掲示板_重要度 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddl掲示板_重要度;
        
        /// <summary>
        /// mdx掲示板_掲載開始日 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx掲示板_掲載開始日;
        
        /// <summary>
        /// mdx掲示板_掲載終了日 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx掲示板_掲載終了日;
        
        /// <summary>
        /// txa掲示板_コメント Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa掲示板_コメント;
        
        /// <summary>
        /// lbl掲示板_更新日 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl掲示板_更新日;
        
        /// <summary>
        /// clbtn修正 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        
        /// <summary>
        /// clbtnリセット Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        
        /// <summary>
        /// clbtn削除 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
        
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
