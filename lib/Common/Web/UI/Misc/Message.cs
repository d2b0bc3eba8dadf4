using System.Web.UI.WebControls;

namespace Fenroto.Common.Web.UI.Misc
{
    /// <summary>A message line of a stand-alone page.</summary>
    public class Message : Label
    {
    }
}
