using System;
using System.Web.UI.WebControls;

namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    /// <summary>
    /// The postal code input: the first three and the last four digits (郵便番号1, 郵便番号2).
    /// </summary>
    public class PostCodeAjax : BaseUserControl
    {
        protected TextBox txt郵便番号1;
        protected TextBox txt郵便番号2;

        public string 郵便番号1
        {
            get { return txt郵便番号1.Text; }
            set { txt郵便番号1.Text = value; }
        }

        public string 郵便番号2
        {
            get { return txt郵便番号2.Text; }
            set { txt郵便番号2.Text = value; }
        }

        public bool Enabled
        {
            get { return txt郵便番号1.Enabled; }
            set { txt郵便番号1.Enabled = txt郵便番号2.Enabled = value; }
        }
    }
}
