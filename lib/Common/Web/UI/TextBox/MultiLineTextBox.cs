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
    }
}
