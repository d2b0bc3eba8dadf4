using System.Web.UI;

namespace Fenroto.Common.Web
{
    /// <summary>Base of the site's user controls.</summary>
    public abstract class BaseUserControl : UserControl
    {
    }
}
