/*
 * Customer search form: on first load it puts back the search condition that 得意先List keeps in
 * session, and the search button stores a fresh condition there and goes to the list page. Before
 * redirecting, the search clears the list's stored page and sort state. Reset empties the inputs
 * on the server and leaves the session condition as it is. The register button sets 得意先Register's
 * return path to this page before moving there.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Web.Common;
using Fenroto.Logistics.Common.Web;

namespace Fenroto.Logistics.Customer.Web.Client
{
    /// <summary>
    ///得意先Search の概要の説明です。
    /// </summary>
    public partial class 得意先Search : BasePage
    {
        protected TextBox txt得意先_得意先コード;
        protected TextBox txt得意先_得意先名;
        protected TextBox txt得意先_得意先名カナ;
        protected CodeDropDownList cdl得意先_都道府県;
        protected TextBox txt得意先_住所1;
        protected TextBox txt得意先_電話番号;
        protected CheckBox chk得意先_表示;
        protected CoolButton clbtn検索;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn登録;

        #region Session
        #endregion

        #region DefferedExecuteURL
        #endregion

        #region ViewState
        #endregion

        #region Column
        #endregion

        #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // ポストバック時、コントロールのスクロール位置を維持するか
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                //ページの初期化
                SetUpPage();

                // Runs only on the first request. When an earlier search left a condition object
                // in session, SetUpData gets it, so the form shows those criteria again.
                if (得意先List.SessionCVO != null)
                {
                    SetUpData(得意先List.SessionCVO);
                }
            }
        }

        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // A failed validator stops here, before the session condition or the list state is
            // touched.
            if (!Page.IsValid)
            {
                //Error
                MessageAjax.SetError("エラーがあります");
                // Turns off, for this response only, the scroll restore that Page_Load switched on
                // for postbacks.
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            //CVOを作成する
            得意先List.SessionCVO = CreateCVO();

            //ソートと改ページの情報は削除
            得意先List.SessionPageInfo = null;
            // Without this, the list would open the new condition on the old page index and with
            // the old sort, which may point past the new result's last page.
            得意先List.SessionSortInfo = null;

            // The redirect comes last, after the condition and the cleared paging and sort are in
            // session, so the list page reads all of them.
            new PageTransfer("得意先List.aspx").Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Only the controls change here; 得意先List.SessionCVO still holds the last search until
            // the next search replaces it.
            txt得意先_得意先コード.Text = string.Empty;
            txt得意先_得意先名.Text = string.Empty;
            txt得意先_得意先名カナ.Text = string.Empty;
            cdl得意先_都道府県.Clear();
            txt得意先_住所1.Text = string.Empty;
            txt得意先_電話番号.Text = string.Empty;
            chk得意先_表示.Checked = false;
        }

        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Must be set before the transfer so the register page knows where to return.
            得意先Register.SessionReturnPath = "得意先Search.aspx";

            //画面遷移
            new PageTransfer("得意先Register.aspx").Redirect();
        }
        #endregion

        private void SetUpPage()
        {
        }

    }
}
