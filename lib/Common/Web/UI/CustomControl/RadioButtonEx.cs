using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fenroto.Common.Web.UI.CustomControl
{
    /// <summary>A radio button whose group (GroupName) spans the rows of a grid, so that one row is chosen.</summary>
    public class RadioButtonEx : RadioButton
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"radio\" id=\"{0}\" name=\"{1}\" value=\"{2}\"{3} />", ClientID, GroupName, UniqueID, Checked ? " checked=\"checked\"" : "");
        }

        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Checked = postCollection[GroupName] == UniqueID;
            return false;
        }
    }
}
