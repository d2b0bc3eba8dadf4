using System.Web.UI;
using Fenroto.Common.Web.Util;

namespace Fenroto.Common.Web
{
    /// <summary>Base of the site's user controls.</summary>
    public abstract class BaseUserControl : UserControl
    {
        /// <summary>Redraws the update panel with the ID (anywhere on the page).</summary>
        public void UpdatePanel(string updatePanelID)
        {
            ((UpdatePanel)PageUtil.FindControlRecursive(Page, updatePanelID)).Update();
        }

        /// <summary>Redraws the master page's message panel.</summary>
        public void UpdatePanelMessage()
        {
            ((UpdatePanel)Page.Master.FindControl("upnlMessage")).Update();
        }
    }
}
