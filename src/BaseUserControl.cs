/*
 * Base for the site's user controls: it exposes the page's login user and asks an UpdatePanel to
 * refresh, finding one by ID anywhere in the page or the content and message panels by fixed IDs
 * on the master page.
 */
using System;
using Fenroto.Logistics.Common;
using System.Web.UI;
using Fenroto.Common.Web.Util;

namespace Fenroto.Logistics.Customer.Web
{
    public abstract class BaseUserControl : Fenroto.Common.Web.BaseUserControl
    {
        public static LoginUser SessionLoginUser
        {
            get { return BasePage.SessionLoginUser; }
        }
        
        public void UpdatePanel(String updatePanelID)
        {
            // If no control has that ID, the lookup yields null and the Update call then throws.
            UpdatePanel up = (UpdatePanel)Fenroto.Common.Web.Util.PageUtil.FindControlRecursive(this.Page, updatePanelID);
            up.Update();
        }
        public void UpdateContentPanel(String updatePanelID)
        {
            UpdatePanel up = (UpdatePanel)this.Page.Master.FindControl("upnlContent");
            up.Update();
        }
        public void UpdatePanelMessage()
        {
            UpdatePanel up = (UpdatePanel)this.Page.Master.FindControl("upnlMessage");
            up.Update();
        }
    }
}
