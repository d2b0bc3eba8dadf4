using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Fenroto.Logistics.Customer.Web
{
    /// <summary>
    /// Mends two ways in which Mono misreads a posted form before the page reads it: the field names of a
    /// multipart form (a page with a file upload), read as Latin-1, are decoded again as UTF-8; and the
    /// __PREVIOUSPAGE field a browser posts back, which names this very page URL-encoded, is dropped, since
    /// Mono compares it undecoded with the page's path and takes a postback to a Japanese-named page for a
    /// post from another page. And a partial postback from inside a nested UpdatePanel updates the panels
    /// around it too, since Mono writes a nested panel's content into its parent's, which is otherwise not sent.
    /// </summary>
    public class MonoFormModule : IHttpModule
    {
        private const BindingFlags Protected = BindingFlags.Instance | BindingFlags.NonPublic;

        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) =>
            {
                var request = application.Context.Request;
                if (request.HttpMethod != "POST") return;
                string previousPage = request.Form["__PREVIOUSPAGE"];
                if (previousPage != null && HttpUtility.UrlDecode(previousPage) == request.FilePath)
                {
                    Rekey(request.Form, name => name == "__PREVIOUSPAGE" ? null : name);
                }
                if (request.ContentType == null || !request.ContentType.StartsWith("multipart/form-data")) return;
                Rekey(request.Form, Utf8);
                Rekey(request.Files, Utf8);
            };
            application.PreRequestHandlerExecute += (sender, e) =>
            {
                var page = application.Context.CurrentHandler as Page;
                if (page == null) return;
                page.PreRenderComplete += (s, a) =>
                {
                    var manager = ScriptManager.GetCurrent(page);
                    if (manager == null || !manager.IsInAsyncPostBack) return;
                    for (Control control = page.FindControl(manager.AsyncPostBackSourceElementID); control != null; control = control.Parent)
                    {
                        var panel = control as UpdatePanel;
                        if (panel != null && panel.UpdateMode == UpdatePanelUpdateMode.Conditional) panel.Update();
                    }
                };
            };
        }

        public void Dispose()
        {
        }

        private static string Utf8(string name)
        {
            return Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(name));
        }

        /// <summary>Writes the collection anew under the names rename gives (null drops the entry).</summary>
        private static void Rekey(NameObjectCollectionBase collection, Func<string, string> rename)
        {
            Type type = typeof(NameObjectCollectionBase);
            var keys = (string[])type.GetMethod("BaseGetAllKeys", Protected).Invoke(collection, null);
            var values = (object[])type.GetMethod("BaseGetAllValues", Protected, null, Type.EmptyTypes, null).Invoke(collection, null);
            PropertyInfo readOnly = type.GetProperty("IsReadOnly", Protected);
            readOnly.SetValue(collection, false, null);
            var form = collection as NameValueCollection;
            if (form != null)
            {
                var all = new string[keys.Length][];
                for (int i = 0; i < keys.Length; i++) all[i] = form.GetValues(keys[i]);
                form.Clear();
                for (int i = 0; i < keys.Length; i++)
                {
                    string name = keys[i] == null ? null : rename(keys[i]);
                    if (keys[i] != null && name == null) continue;
                    foreach (string value in all[i]) form.Add(name, value);
                }
            }
            else
            {
                type.GetMethod("BaseClear", Protected).Invoke(collection, null);
                for (int i = 0; i < keys.Length; i++) type.GetMethod("BaseAdd", Protected).Invoke(collection, new[] { keys[i] == null ? null : rename(keys[i]), values[i] });
            }
            readOnly.SetValue(collection, true, null);
        }
    }
}
