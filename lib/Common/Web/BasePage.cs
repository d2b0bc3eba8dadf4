using System.Web.UI;

namespace Fenroto.Common.Web
{
    /// <summary>Base of the framework's pages.</summary>
    public abstract class BasePage : Page
    {
    }
}
