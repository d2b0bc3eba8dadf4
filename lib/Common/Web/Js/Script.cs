using System.Web.UI;

namespace Fenroto.Common.Web.Js
{
    /// <summary>The place of the site's common scripts; the pages need none.</summary>
    public class Script : Control
    {
    }
}
