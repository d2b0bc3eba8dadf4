/*
 * Search form for returns. It gathers return, order, ship-to, requester and product conditions
 * into a condition object, stores it in 返品List's session state and redirects to 返品List.aspx. On a
 * first load it fills the ship-to client dropdown for the logged-in user. When 返品List already
 * holds a condition from an earlier search, it writes that condition back into the form. The reset
 * button clears the form fields without touching the session.
 */
namespace Fenroto.Logistics.Customer.Web.Return
{
    using System;
    using System.Web.UI.WebControls;
    using Fenroto.Common.Data;
    using Fenroto.Common.Data.Generator;
    using Fenroto.Common.Data.Sequence;
    using Fenroto.Common.Web;
    using Fenroto.Common.Web.UI.Code;
    using Fenroto.Common.Web.UI.Date;
    using Fenroto.Common.Web.Util;
    using Fenroto.Logistics.Customer.Common.Logic;
    using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;

    /// <summary>
    /// 返品Search.aspx の機能を提供するクラスです。
    /// </summary>
    public partial class 返品Search : BasePage
    {
        protected CodeDropDownList cdl返品_返品理由;
        protected CodeDropDownList cdl返品_ステータス;
        protected TextBox txt返品_備考;
        protected TextBox txt注文_注文コード;
        protected TextBox txt注文_出荷_出荷伝票_伝票番号;
        protected CodeDropDownList cdl注文_注文区分;
        protected MaskedDateBox mdx返品_返品日From;
        protected MaskedDateBox mdx返品_返品日To;
        protected MaskedDateBox mdx注文_注文日From;
        protected MaskedDateBox mdx注文_注文日To;
        protected MaskedDateBox mdx注文_配達指定日From;
        protected MaskedDateBox mdx注文_配達指定日To;
        protected MaskedDateBox mdx注文_出荷_出荷日From;
        protected MaskedDateBox mdx注文_出荷_出荷日To;
        protected TextBox txt注文_注文ユーザ_姓;
        protected TextBox txt注文_注文ユーザ_名;
        protected CodeDropDownList cdl注文_ステータス;
        protected TextBox txt注文荷届先_荷届先名;
        protected TextBox txt注文荷届先_電話番号;
        protected TextBox txt注文荷届先_メールアドレス;
        protected PlaceHolder plh注文荷届先_得意先;
        protected DropDownList ddl注文荷届先_得意先ID;
        protected TextBox txt注文依頼主_依頼主名;
        protected TextBox txt注文依頼主_電話番号;
        protected TextBox txt注文依頼主_メールアドレス;
        protected TextBox txt注文_注文明細_商品_商品コード;
        protected TextBox txt注文_注文明細_商品_商品名;
        protected TextBox txt注文_注文明細_商品_型番;
        protected TextBox txt注文_注文明細_商品_JANコード;
        protected TextBox txt注文_注文明細_汎用1;
        protected CoolButton clbtn検索;
        protected CoolButton clbtnリセット;

        /// <summary>
        /// ページがロードされるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep their scroll position. Setup and restoring the saved condition run
            // only on the first load, so they never overwrite what the user has entered.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            SetUpPage();

            // XXXList.aspxからセッションに保存された条件で、画面に設定
            if (返品List.SessionCVO != null)
            {
                // Restores the last search, so returning from the list shows the same conditions.
                SetUpData(返品List.SessionCVO);
            }
        }

        /// <summary>
        /// [検索]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // エラーがあったら、エラーメッセージを出して終了。
            if (!Page.IsValid)
            {
                MessageAjax.SetError();
                // The scroll position is not kept here, so the page reloads at the top rather than
                // where the user was.
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            返品List.SessionCVO = CreateCVO();
            // Page and sort info are cleared so the list starts from its defaults for the new
            // condition, not at a page from the previous search.
            返品List.SessionPageInfo = null;
            返品List.SessionSortInfo = null;

            // Listへ遷移
            new PageTransfer("返品List.aspx").Redirect();
        }

        /// <summary>
        /// [リセット]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Only the form is reset. 返品List.SessionCVO stays, so a later first load still
            // restores the old condition until a new search replaces it.
            cdl返品_返品理由.Clear();
            cdl返品_ステータス.Clear();
            txt返品_備考.Text = string.Empty;
            mdx返品_返品日From.Value = null;
            mdx返品_返品日To.Value = null;
            txt注文_注文コード.Text = string.Empty;
            txt注文_出荷_出荷伝票_伝票番号.Text = string.Empty;
            txt注文_注文ユーザ_姓.Text = string.Empty;
            txt注文_注文ユーザ_名.Text = string.Empty;
            cdl注文_注文区分.Clear();
            mdx注文_注文日From.Value = null;
            mdx注文_注文日To.Value = null;
            mdx注文_配達指定日From.Value = null;
            mdx注文_配達指定日To.Value = null;
            mdx注文_出荷_出荷日From.Value = null;
            mdx注文_出荷_出荷日To.Value = null;
            cdl注文_ステータス.Clear();
            txt注文依頼主_依頼主名.Text = string.Empty;
            txt注文依頼主_電話番号.Text = string.Empty;
            txt注文依頼主_メールアドレス.Text = string.Empty;
            txt注文荷届先_荷届先名.Text = string.Empty;
            txt注文荷届先_電話番号.Text = string.Empty;
            txt注文荷届先_メールアドレス.Text = string.Empty;
            // Selects the blank first item that SetUpPage inserts, which stands for no client
            // filter.
            ddl注文荷届先_得意先ID.SelectedValue = string.Empty;
            txt注文_注文明細_商品_商品コード.Text = string.Empty;
            txt注文_注文明細_商品_商品名.Text = string.Empty;
            txt注文_注文明細_商品_型番.Text = string.Empty;
            txt注文_注文明細_商品_JANコード.Text = string.Empty;
            txt注文_注文明細_汎用1.Text = string.Empty;        
        }

        /// <summary>
        /// 初期化時の処理を行います。
        /// </summary>
        private new void SetUpPage()
        {
            // Clients for the logged-in user fill the ship-to client dropdown. When there are
            // none, the whole client row is hidden.
            var oLVOList = new 得意先Logic(SessionLoginUser).Get得意先LVOList();

            if (oLVOList.Count == 0)
            {
                plh注文荷届先_得意先.Visible = false;
            }
            else
            {
                ddl注文荷届先_得意先ID.DataTextField = "得意先名";
                ddl注文荷届先_得意先ID.DataValueField = "得意先ID";
                ddl注文荷届先_得意先ID.DataSource = oLVOList;
                ddl注文荷届先_得意先ID.DataBind();

                // The blank item is inserted after DataBind because binding replaces the item
                // list. Its empty text and value mean no client is chosen.
                ddl注文荷届先_得意先ID.Items.Insert(0, new ListItem());
            }
        }
}
}
