using System.Web;
using System.Web.UI;

namespace Fenroto.Common.Web.Util
{
    public static class PageUtil
    {
        /// <summary>The control with the ID anywhere below root, or null.</summary>
        public static Control FindControlRecursive(Control root, string id)
        {
            if (root == null) return null;
            if (root.ID == id) return root;
            foreach (Control child in root.Controls)
            {
                Control found = FindControlRecursive(child, id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
