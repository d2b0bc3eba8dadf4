/*
 * Master page that holds the controls shared by the content pages: the form, the script manager,
 * the menu, the header, content and footer placeholders, the content and message update panels, a
 * progress indicator and the message control. Its code only declares these controls, and Page_Load
 * does nothing.
 */
using System;
using System.Web.UI;
namespace Fenroto.Logistics.Customer.Web
{
	public class SiteMaster : MasterPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm frmForm;
		protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager;
		protected Fenroto.Common.Web.Js.Script Script;
		protected UpdatePanel upnlContent;
		protected Fenroto.Logistics.Customer.Web.Common.Controls.Menu uctlMenu;
		protected System.Web.UI.WebControls.ContentPlaceHolder cplhMasterHeader;
		protected System.Web.UI.WebControls.ContentPlaceHolder cplhMasterContent;
		protected System.Web.UI.WebControls.ContentPlaceHolder cplhMasterFooterLeft;
		protected System.Web.UI.WebControls.ContentPlaceHolder cplhMasterFooterRight;
		protected UpdateProgress updprgContent;
		protected UpdatePanel upnlMessage;
		protected Fenroto.Logistics.Common.Web.MessageAjax MessageAjax;

		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
