/*
 * Searches system settings by category, code and name, and shows the matches in a paged, sortable
 * DataGrid. The search conditions, sort order and page position are kept in session, so on a
 * return to the page Page_Load puts the last conditions back into the inputs and the grid's Load
 * handler rebuilds the list. That handler creates the sort and page state on first display. The
 * search, sort, paging and page-size handlers each update that state before calling
 * Createシステム設定List, which counts, fetches one page and binds it. Clicking a data row hands its
 * code to システム設定Modify through session.
 */
using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using System.Web.UI.WebControls;
using Fenroto.Common.Web.Util;

namespace Fenroto.Logistics.Customer.Web.SystemSetting
{
    /// <summary>
    /// システム設定検索画面用コードビハインドクラス
    /// </summary>
    public partial class システム設定SearchList : BasePage
    {
        /// <summary>
        /// ソート情報用セッションキー
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(システム設定SearchList).FullName);

        /// <summary>
        /// ページ情報用セッションキー
        /// </summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(システム設定SearchList).FullName);

        /// <summary>
        /// CVO用セッションキー
        /// </summary>
        private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(システム設定SearchList).FullName);

        /// <summary>
        /// ソート情報
        /// </summary>
        public static SortInfo SessionSortInfo
        {
            // Null until dgdシステム設定List_Load creates it on first display; it then lasts for the
            // session, so the sort order survives leaving and returning to the page.
            get { return (SortInfo)System.Web.HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        /// <summary>
        /// ページ情報
        /// </summary>
        public static PageInfo SessionPageInfo
        {
            // Page index and size shared by the search, paging and page-size handlers; null until
            // the grid's first Load.
            get { return (PageInfo)System.Web.HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        /// <summary>
        /// CVO
        /// </summary>
        public static システム設定CVO SessionCVO
        {
            // Null until the first search; a search with every input blank still stores a CVO.
            get { return (システム設定CVO)System.Web.HttpContext.Current.Session[SessionKey_CVO]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_CVO] = value; }
        }

        /// <summary>
        /// ページのLoadイベント処理
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // ポストバック時の処理
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            // 初期表示時の処理
            else
            {
                SetUpPage();
                // Only the inputs are restored here; the list itself is rebuilt from SessionCVO in
                // the grid's Load handler, which runs after Page_Load.
                if (SessionCVO != null)
                {
                    SetUpData(SessionCVO);
                }
            }
        }

        /// <summary>
        /// 検索ボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtn検索_Click(object sender, System.EventArgs e)
        {
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            // Returns to the first page because the new conditions may match fewer rows;
            // SessionPageInfo already exists because the grid's Load created it on first display.
            SessionPageInfo.PageIndex = 0;
            // Stored before the list is built, because Createシステム設定List reads the conditions from
            // session, not from the inputs.
            SessionCVO = CreateCVO();
            Createシステム設定List();
        }

        /// <summary>
        /// リセットボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtnリセット_Click(object sender, System.EventArgs e)
        {
            // Clears the inputs only; SessionCVO and the shown list keep the last search until 検索
            // is clicked again.
            cddlシステム設定_システム設定カテゴリ.Clear();
            txtシステム設定_システム設定コード.Text = string.Empty;
            txtシステム設定_システム設定名.Text = string.Empty;
        }

        /// <summary>
        /// 登録ボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtn登録_Click(object sender, System.EventArgs e)
        {
            new PageTransfer("システム設定Register.aspx").Redirect();
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void SetUpPage()
        {
        }

        // Puts the search conditions back into the inputs.
        private void SetUpData(システム設定CVO cvo)
        {
            cddlシステム設定_システム設定カテゴリ.SelectedValue = cvo.システム設定カテゴリ.Equal;
            txtシステム設定_システム設定コード.Text = cvo.システム設定コード.LikeMiddle;
            txtシステム設定_システム設定名.Text = cvo.システム設定名.LikeMiddle;
        }

        // The search conditions from the inputs; a blank input sets no condition.
        private システム設定CVO CreateCVO()
        {
            var cvo = new システム設定CVO();
            cvo.システム設定カテゴリ.Equal = Fenroto.Common.Util.StringUtil.TrimToNull(cddlシステム設定_システム設定カテゴリ.SelectedValue);
            cvo.システム設定コード.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txtシステム設定_システム設定コード.Text);
            cvo.システム設定名.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txtシステム設定_システム設定名.Text);
            return cvo;
        }

        /// <summary>
        /// システム設定一覧の表示
        /// </summary>
        private void Createシステム設定List()
        {
            var システム設定 = new システム設定Logic(SessionLoginUser);
            // Counts first: zero hides the list and leaves the grid unbound; otherwise the count
            // feeds the total label, the page bounds and the grid's pager.
            var count = システム設定.Count(SessionCVO, true);
            if (count == 0)
            {
                MessageAjax.SetWarning("データがありません");
                plhシステム設定List.Visible = false;
                return;
            }
            plhシステム設定List.Visible = true;
            lblシステム設定AllCount.Text = count.ToString();
            // Called with the count before the offset below is computed, so the fetch uses the
            // page index as it stands after this call.
            SessionPageInfo.KeepWithin(count);
            // Fetches one page, with the offset set to PageIndex × PageSize: index 2 with size 20
            // skips 40 rows and returns at most 20, rows 41 to 60. Join is passed as the DAO
            // callback and has an empty body.
            var list = システム設定.Getシステム設定LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, Join);
            var items = new List<システム設定Data>();
            // Copies the four shown values of each LVO into a plain row object for binding.
            for (int i = 0; i < list.Count; i++)
            {
                var システム設定LVO = list[i];
                var システム設定Data = new システム設定Data();
                システム設定Data.システム設定_システム設定コード = システム設定LVO.システム設定コード;
                システム設定Data.システム設定_システム設定カテゴリ = システム設定LVO.システム設定カテゴリ;
                システム設定Data.システム設定_システム設定名 = システム設定LVO.システム設定名;
                システム設定Data.システム設定_設定値1 = システム設定LVO.設定値1;
                items.Add(システム設定Data);
            }
            dgdシステム設定List.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgdシステム設定List.PageSize = SessionPageInfo.PageSize;
            // The grid gets the full count while DataSource holds only the current page, so its
            // pager can offer pages beyond the rows bound.
            dgdシステム設定List.VirtualItemCount = count;
            dgdシステム設定List.DataSource = items;
            dgdシステム設定List.DataBind();
        }

        /// <summary>
        /// 結合列
        /// </summary>
        private static void Join(システム設定DAO システム設定DAO)
        {
        }

        /// <summary>
        /// 表示グリッド
        /// </summary>
        protected void dgdシステム設定List_Load(object sender, System.EventArgs e)
        {
            // Runs only on first display; on postbacks the search, sort and paging handlers
            // rebuild the list themselves.
            if (IsPostBack)
            {
                return;
            }
            if (SessionSortInfo == null)
            {
                // The default order is ascending on the sort expression of the first column
                // (システム設定コード), which is looked up through the Columns enum, so each enum value
                // must match its column's position in the grid.
                SessionSortInfo = new SortInfo(dgdシステム設定List.Columns[(int)Columns.システム設定_システム設定コード].SortExpression, SortOrderType.ASC);
            }
            if (SessionPageInfo == null)
            {
                // New page state takes the page-size control's current value and starts at page 0;
                // an existing state instead pushes its size back into the control so the two
                // agree.
                SessionPageInfo = new PageInfo(uctlシステム設定PageSize.Value, 0);
            }
            else
            {
                uctlシステム設定PageSize.Value = SessionPageInfo.PageSize;
            }
            // Also builds the list when SessionCVO is still null, before any search has been made.
            Createシステム設定List();
        }

        /// <summary>
        /// 列
        /// </summary>
        private enum Columns
        {

            /// <summary>
            /// システム設定コード
            /// </summary>
            システム設定_システム設定コード = 0,

            /// <summary>
            /// システム設定カテゴリ
            /// </summary>
            システム設定_システム設定カテゴリ = 1,

            /// <summary>
            /// システム設定名
            /// </summary>
            システム設定_システム設定名 = 2,

            /// <summary>
            /// 設定値1
            /// </summary>
            システム設定_設定値1 = 3,
        }

        /// <summary>
        /// 表示グリッド行ソート処理
        /// </summary>
        protected void dgdシステム設定List_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            // NextOrder receives the clicked column's sort expression; the list is then fetched
            // again with the new order, keeping the current page index.
            SessionSortInfo.NextOrder(e.SortExpression);
            Createシステム設定List();
        }

        /// <summary>
        /// ページャのインデックス変更イベント処理
        /// </summary>
        protected void dgdシステム設定List_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Stores the grid's new page index, which the next fetch uses for its offset.
            SessionPageInfo.PageIndex = e.NewPageIndex;
            Createシステム設定List();
        }

        /// <summary>
        /// ページサイズ プルダウンのSelectedIndexChangedイベント処理
        /// </summary>
        protected void uctlシステム設定PageSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns to the first page because the old index counts pages of the old size: index
            // 3 with size 10 starts at row 31, but with size 50 it would start at row 151.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctlシステム設定PageSize.Value;
            Createシステム設定List();
        }

        /// <summary>
        /// DataGridがバインドされた時に行われる処理
        /// </summary>
        protected void dgdシステム設定List_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Called for each bound item, along with the current sort state.
            PageUtil.SetDataGridSelectedCssClass(e, dgdシステム設定List, SessionSortInfo);
        }

        /// <summary>
        /// DataGridのアイテムがコマンドを起動したときに行われる処理
        /// </summary>
        protected void dgdシステム設定List_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have ItemIndex -1 and are ignored, so only data rows
            // open the modify page.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }
            // The row's CommandArgument is taken as the setting code and handed to システム設定Modify
            // through its session property before the redirect.
            システム設定Modify.Sessionシステム設定コード = (string)e.CommandArgument;
            new PageTransfer("システム設定Modify.aspx").Redirect();
        }

        /// <summary>
        /// システム設定データ
        /// </summary>
        private class システム設定Data
        {
            /// <summary>
            /// Row object built in Createシステム設定List from each LVO; the grid binds to its four
            /// public string properties.
            /// </summary>
            private string _システム設定_システム設定コード;
            public string システム設定_システム設定コード
            {
                get { return _システム設定_システム設定コード; }
                set { _システム設定_システム設定コード = value; }
            }

            private string _システム設定_システム設定カテゴリ;
            public string システム設定_システム設定カテゴリ
            {
                get { return _システム設定_システム設定カテゴリ; }
                set { _システム設定_システム設定カテゴリ = value; }
            }

            private string _システム設定_システム設定名;
            public string システム設定_システム設定名
            {
                get { return _システム設定_システム設定名; }
                set { _システム設定_システム設定名 = value; }
            }

            private string _システム設定_設定値1;
            public string システム設定_設定値1
            {
                get { return _システム設定_設定値1; }
                set { _システム設定_設定値1 = value; }
            }
        }
    }
}
