namespace Fenroto.Logistics.Customer.Web.Common.Controls
{
    
    
    public partial class Menu {
        
        /// <summary>
        /// imgLogo Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Image imgLogo;
        
        /// <summary>
        /// TopMenu Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Menu TopMenu;
        
        /// <summary>
        /// lbl顧客名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl顧客名;
        
        /// <summary>
        /// lblユーザ名 Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblユーザ名;
        
        /// <summary>
        /// coolbtnログオフ Control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton coolbtnログオフ;
    }
}
