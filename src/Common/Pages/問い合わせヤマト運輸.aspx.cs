/*
 * Reads the voucher number from the query string on the first request only and stores it in the
 * hidden field number01; postbacks leave that field as it was.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Fenroto.Logistics.Customer.Web.Common.Pages
{
    public partial class 問い合わせヤマト運輸 : System.Web.UI.Page
    {
        /// <summary>
        /// Query-string key that callers must use; if it is absent, number01 gets null.
        /// </summary>
        public static string QueryStringKey_伝票番号 = "VoucherNumber";

        protected void Page_Load(object sender, EventArgs e)
        {
            // 初回のみ
            if (IsPostBack)
            {
            }
            else
            {
                // 伝票番号をパラメータで受け取る
                this.number01.Value = Request.QueryString[問い合わせヤマト運輸.QueryStringKey_伝票番号];
            }
        }

    }
}
