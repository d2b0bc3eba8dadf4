using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fenroto.Logistics.Common.Web
{
    /// <summary>
    /// The master page's message area. Messages set through the static methods are kept in the session
    /// until a page shows them, so they survive the redirect that usually follows.
    /// </summary>
    public class MessageAjax : WebControl
    {
        private static readonly string SessionKey = typeof(MessageAjax).FullName + ":Messages";

        private static List<KeyValuePair<string, string>> Messages
        {
            get
            {
                var session = HttpContext.Current.Session;
                var list = session[SessionKey] as List<KeyValuePair<string, string>>;
                if (list == null) session[SessionKey] = list = new List<KeyValuePair<string, string>>();
                return list;
            }
        }

        public static void SetError(string message = "エラーがあります")
        {
            Messages.Add(new KeyValuePair<string, string>("error", message));
        }

        public static void SetInfo(string message)
        {
            Messages.Add(new KeyValuePair<string, string>("info", message));
        }

        public static void SetWarning(string message)
        {
            Messages.Add(new KeyValuePair<string, string>("warning", message));
        }

        public MessageAjax() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>Redraws the update panel around it when there are messages to show.</summary>
        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            var panel = Parent == null ? null : Parent.Parent as UpdatePanel;
            if (panel != null && panel.UpdateMode == UpdatePanelUpdateMode.Conditional && Messages.Count > 0) panel.Update();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (HttpContext.Current.Session == null) return;
            foreach (var message in Messages)
            {
                writer.Write("<p class=\"message-{0}\">{1}</p>", message.Key, HttpUtility.HtmlEncode(message.Value));
            }
            Messages.Clear();
        }
    }

    /// <summary>The site's button.</summary>
    public class CoolButton : Button
    {
    }
}
