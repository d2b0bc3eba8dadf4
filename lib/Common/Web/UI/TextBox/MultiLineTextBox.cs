using System.Web.UI;

namespace Fenroto.Common.Web.UI.TextBox
{
    /// <summary>A text area.</summary>
    public class MultiLineTextBox : System.Web.UI.WebControls.TextBox
    {
        public MultiLineTextBox()
        {
            TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            Rows = 4;
        }

        /// <summary>Renders unindented: Mono indents the text after the area's first line break, and browsers keep that as text.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            int indent = writer.Indent;
            writer.Indent = 0;
            base.Render(writer);
            writer.Indent = indent;
        }
    }
}
