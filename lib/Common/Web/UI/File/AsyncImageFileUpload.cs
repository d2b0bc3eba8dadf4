using System;
using System.Web.UI;

namespace Fenroto.Common.Web.UI.File
{
    /// <summary>
    /// An image file input: the browser reads the chosen file into a hidden field (base64), so that any postback,
    /// also a partial one, sends it; the bytes (UploadData) are kept across postbacks and the image is shown.
    /// </summary>
    public class AsyncImageFileUpload : Control
    {
        public byte[] UploadData
        {
            get
            {
                var data = (string)ViewState["UploadData"];
                return data == null ? null : Convert.FromBase64String(data);
            }
            set { ViewState["UploadData"] = value == null ? null : Convert.ToBase64String(value); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string data = Page.Request.Form[UniqueID];
            if (!string.IsNullOrEmpty(data)) ViewState["UploadData"] = data;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"file\" accept=\"image/*\" onchange=\"var h=this.nextSibling,r=new FileReader();"
                + "r.onload=function(){{h.value=r.result.split(',')[1]}};r.readAsDataURL(this.files[0])\" /><input type=\"hidden\" name=\"{0}\" />", UniqueID);
            var data = (string)ViewState["UploadData"];
            if (data != null) writer.Write("<img src=\"data:image/png;base64,{0}\" alt=\"\" />", data);
        }
    }
}
