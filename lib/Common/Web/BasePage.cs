using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common;

namespace Fenroto.Common.Web
{
    /// <summary>Base of the framework's pages: the logged-in user and the controls that post back in full.</summary>
    public abstract class BasePage : Page
    {
        /// <summary>The logged-in user (session key "LoginUser"); without one, to the time-out page.</summary>
        public static LoginUser SessionLoginUser
        {
            get
            {
                var user = HttpContext.Current.Session["LoginUser"] as LoginUser;
                if (user == null) HttpContext.Current.Response.Redirect("~/Common/Pages/SessionTimeout.aspx", true);
                return user;
            }
        }

        /// <summary>IDs of the controls that post back the whole page (kept in ViewState).</summary>
        public List<string> PostBackControlIDList
        {
            get
            {
                var list = ViewState["PostBackControlIDList"] as List<string>;
                if (list == null) ViewState["PostBackControlIDList"] = list = new List<string>();
                return list;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            foreach (string id in PostBackControlIDList) ScriptManager.GetCurrent(this).RegisterPostBackControl(PageUtil.FindControlRecursive(this, id));
        }
    }
}
