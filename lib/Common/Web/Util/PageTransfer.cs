/*
 * Builds a redirect target from a base URL, query parameters and an optional anchor. AddParameter
 * and SetJumpTo return the same instance so calls can chain, and Redirect assembles the target and
 * sends it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Fenroto.Common.Web.Util
{
    /// <summary>A move to another page, with query parameters and an anchor to jump to.</summary>
    public class PageTransfer
    {
        private readonly string url;
        /// <summary>
        /// Kept in the order added; a repeated key is appended again rather than replaced.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>();
        private string jumpTo;

        public PageTransfer(string url)
        {
            this.url = url;
        }

        public PageTransfer AddParameter(string key, string value)
        {
            parameters.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public PageTransfer SetJumpTo(string anchor)
        {
            jumpTo = anchor;
            return this;
        }

        /// <summary>Redirects and ends the request.</summary>
        public void Redirect()
        {
            string target = url;
            if (parameters.Count > 0)
            {
                // Uses "&" when the URL already has a query; keys and values are URL-encoded, e.g.
                // "a.aspx?x=1" plus ("k", "v w") gives "a.aspx?x=1&k=v+w".
                target += (target.Contains("?") ? "&" : "?")
                    + string.Join("&", parameters.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value)));
            }
            // The anchor goes last, after the query, and is not encoded.
            if (jumpTo != null) target += "#" + jumpTo;
            HttpContext.Current.Response.Redirect(target, true);
        }
    }
}
