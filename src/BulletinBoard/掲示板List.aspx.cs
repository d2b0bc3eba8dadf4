/*
 * Shows a paged, sortable list of bulletin board entries in a DataGrid, and keeps the sort and
 * page settings in session so they persist across postbacks and later visits during the session.
 * On the first request, the grid's Load handler seeds defaults and calls Create掲示板List. That
 * method counts rows, clamps the page, fetches one page through 掲示板Logic and binds string-only
 * rows. The sort, page-change and page-size handlers update the session objects and then rebuild
 * the list. A row command passes the chosen ID to 掲示板Modify through its session value and
 * redirects there; the register button redirects to the register page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web.BulletinBoard {
    /// <summary>
    /// 掲示板List
    /// </summary>
    public partial class 掲示板List : BasePage {
        #region enum Columns
        /// <summary>
        /// 一覧のカラムのインデックス
        /// </summary>
        private enum Columns {
            /// <summary>掲示板ID</summary>
            掲示板_掲示板ID,
            /// <summary>タイトル名</summary>
            掲示板_タイトル名,
            /// <summary>重要度</summary>
            掲示板_重要度,
            /// <summary>掲載開始日</summary>
            掲示板_掲載開始日,
            /// <summary>掲載終了日</summary>
            掲示板_掲載終了日,
        }
        #endregion

        #region SessionKey
        // ソート情報
        private static string SessionKey_SortInfo = typeof(掲示板List).FullName + ":SortInfo";
        // ページ情報
        private static string SessionKey_PageInfo = typeof(掲示板List).FullName + ":PageInfo";
        #endregion

        #region SessionValue
        /// <summary>ソート情報</summary>
        public static SortInfo SessionSortInfo {
            // Reads the session of the current request, so this property works only while a
            // request with session state is running; it returns null until a value has been
            // stored.
            get {
                return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo];
            }
            set {
                HttpContext.Current.Session[SessionKey_SortInfo] = value;
            }
        }

        /// <summary>ページ情報</summary>
        public static PageInfo SessionPageInfo {
            get {
                return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo];
            }
            set {
                HttpContext.Current.Session[SessionKey_PageInfo] = value;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, EventArgs e) {
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            }
        }

        /// <summary>
        /// 登録ボタン クリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn登録_Click(object sender, EventArgs e) {
            new PageTransfer("掲示板Register.aspx").Redirect();
        }

        /// <summary>
        /// dgd一覧 Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void dgd掲示板List_Load(object sender, EventArgs e) {
            // On postbacks the sort, page and page-size handlers call Create掲示板List themselves, so
            // the list is not rebuilt here.
            if (IsPostBack) {
                return;
            }

            // Defaults are set only when the session holds nothing, so a sort chosen earlier in
            // the session is kept; the default is descending on the sort expression of column 0,
            // the 掲示板ID column.
            if (SessionSortInfo == null) {
                SessionSortInfo = new SortInfo(
                    dgd掲示板List.Columns[(int)Columns.掲示板_掲示板ID].SortExpression, SortOrderType.Desc);
            }
            // New page info starts at index 0 with the control's current size; existing info
            // pushes its stored size back into the selector so the two agree.
            if (SessionPageInfo == null) {
                SessionPageInfo = new PageInfo(uctl掲示板PageSize.Value, 0);
            }
            else {
                uctl掲示板PageSize.Value = SessionPageInfo.PageSize;
            }
            this.Create掲示板List();
        }

        /// <summary>
        /// 一覧 CreateData
        /// </summary>
        private void Create掲示板List() {
            var logic = new 掲示板Logic(SessionLoginUser);

            var count = logic.Count(null, true);

            #region 件数0の場合
            // With zero rows the placeholder is hidden, a warning is shown, and nothing is bound.
            if (count == 0) {
                MessageAjax.SetWarning("データがありません");
                plh掲示板List.Visible = false;
                return;
            }
            #endregion

            plh掲示板List.Visible = true;

            // 件数
            lbl掲示板AllCount.Text = count.ToString();

            // 件数が減った場合は最終ページに合わせる
            SessionPageInfo.KeepWithin(count);

            // The row offset is PageIndex × PageSize; for example, index 2 with size 20 skips 40
            // rows and fetches rows 41 to 60.
            var LVOList = logic.Get掲示板LVOList(null, SessionSortInfo, SessionPageInfo.PageSize,
                SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true, null);

            // 一覧用データ生成
            var list = new System.Collections.Generic.List<掲示板Data>();
            // Each row is copied into a string-only 掲示板Data, and both dates are formatted as
            // yyyy/MM/dd text before binding.
            for (int i = 0; i < LVOList.Count; i++) {
                var LVO = LVOList[i];

                var data = new 掲示板Data();
                data.掲示板_掲示板ID = LVO.掲示板ID;
                data.掲示板_タイトル名 = LVO.タイトル名;
                data.掲示板_重要度 = LVO.重要度;

                // dateTime型の値 Should be a valid one image format と出てるためyyyy/MM/dd形式でキャスト
                data.掲示板_掲載開始日 = LVO.掲載開始日.ToString("yyyy/MM/dd");
                data.掲示板_掲載終了日 = LVO.掲載終了日.ToString("yyyy/MM/dd");
                list.Add(data);
            }
            // Index, size and total must be set before DataBind. VirtualItemCount gives the grid
            // the full count for its pager, while the data source holds only the current page.
            dgd掲示板List.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgd掲示板List.PageSize = SessionPageInfo.PageSize;    // DataSourceないのでここで
            dgd掲示板List.VirtualItemCount = count;     // 全件数
            dgd掲示板List.DataSource = list;
            dgd掲示板List.DataBind();
        }

        /// <summary>
        /// 一覧用データクラス
        /// </summary>
        private class 掲示板Data {
            /// <summary>
            /// These property names are the same as the Columns enum member names.
            /// </summary>
            public string 掲示板_掲示板ID { get; set; }
            public string 掲示板_タイトル名 { get; set; }
            public string 掲示板_重要度 { get; set; }
            public string 掲示板_掲載開始日 { get; set; }
            public string 掲示板_掲載終了日 { get; set; }
        }

        /// <summary>
        /// dgd一覧 SortCommand 発生時
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">e</param>
        protected void dgd掲示板List_SortCommand(object source, DataGridSortCommandEventArgs e) {
            // NextOrder is given the clicked column's sort expression, and the page index is left
            // unchanged when the sort changes.
            SessionSortInfo.NextOrder(e.SortExpression);
            this.Create掲示板List();
        }

        /// <summary>
        /// dgd一覧 PageIndexChanged 発生時
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">e</param>
        protected void dgd掲示板List_PageIndexChanged(object source, DataGridPageChangedEventArgs e) {
            // The new index is clamped again by KeepWithin inside Create掲示板List.
            SessionPageInfo.PageIndex = e.NewPageIndex;
            this.Create掲示板List();
        }

        /// <summary>
        /// uctl掲示板PageSize_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void uctl掲示板PageSize_SelectedIndexChanged(object sender, EventArgs e) {
            // Jumps back to the first page, because the old index may point past the end once the
            // page size changes.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctl掲示板PageSize.Value;
            this.Create掲示板List();
        }

        /// <summary>
        /// dgd一覧 ItemDataBound
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void dgd掲示板List_ItemDataBound(object sender, DataGridItemEventArgs e) {
            // Runs once for each bound item, applying the helper's sort-column styling from the
            // current session sort.
            PageUtil.SetDataGridSelectedCssClass(e, dgd掲示板List, SessionSortInfo);
        }

        /// <summary>
        /// dgd一覧 ItemCommand
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">e</param>
        protected void dgd掲示板List_ItemCommand(object source, DataGridCommandEventArgs e) {
            // The DataGrid gives header and footer items an ItemIndex of -1, so commands from them
            // are ignored.
            if (e.Item.ItemIndex == -1) {
                return;
            }

            // The command argument is cast to string and used as the ID to edit.
            掲示板Modify.Session掲示板ID = (string)e.CommandArgument;
            new PageTransfer("掲示板Modify.aspx").Redirect();
        }
        #endregion
    }
}
