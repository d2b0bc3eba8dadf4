/*
 * Paged, sortable DataGrid of 商品キーワード records whose sort and page state live in session, so they
 * persist across postbacks and later visits. On the first request dgd商品キーワードList_Load either
 * creates defaults (sort on the 表示順 column, page 0 at the selected size) or restores the stored
 * page size. It then calls Create商品キーワードList, which counts rows, fetches only the current page and
 * binds it. Sort, page and page-size events update the session state and rebuild the list.
 * Clicking a row stores its ID for 商品キーワードModify.aspx and redirects there, and 登録 goes to the
 * register page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

#region 商品キーワードList
namespace Fenroto.Logistics.Customer.Web.ItemKeyword
{
    public class 商品キーワードList : BasePage
    {
        protected PlaceHolder plh商品キーワードList;
        protected PageSize uctl商品キーワードPageSize;
        protected Label lbl商品キーワードAllCount;
        protected Label lbl商品キーワードCountUnit;
        protected DataGrid dgd商品キーワードList;
        protected CoolButton clbtn登録;

        public static SortInfo SessionSortInfo
        {
            get
            {
                return HttpContext.Current.Session[SessionKey_SortInfo] as SortInfo;
            }
            set
            {
                HttpContext.Current.Session[SessionKey_SortInfo] = value;
            }
        }
        /// <summary>
        /// Keys combine the full type name with a suffix, e.g.
        /// Fenroto.Logistics.Customer.Web.ItemKeyword.商品キーワードList:SortInfo, so they stay apart from
        /// other pages' session entries; both getters return null until dgd商品キーワードList_Load sets a
        /// default.
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(商品キーワードList).FullName);

        public static PageInfo SessionPageInfo
        {
            get
            {
                return HttpContext.Current.Session[SessionKey_PageInfo] as PageInfo;
            }
            set
            {
                HttpContext.Current.Session[SessionKey_PageInfo] = value;
            }
        }
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(商品キーワードList).FullName);


        #region ページロード
        protected void Page_Load(object sender, EventArgs e)
        {
            // Nothing is built here. The list is created in dgd商品キーワードList_Load on the first
            // request, and on postbacks by the sort, paging and page-size handlers.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
                return;
            }
        }
        #endregion
        #region ボタンのイベント
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            登録ページへ遷移する();
        }
        #endregion
        #region ページの設定・取得等
        #region 商品キーワード検索結果の作成
        /// <summary>
        /// 商品キーワード検索結果の作成
        /// </summary>
        private void Create商品キーワードList()
        {
            var logic = new 商品キーワードLogic(SessionLoginUser);

            // The same null first argument and true flag go to Count and Get商品キーワードLVOList, so the
            // total and the fetched page describe the same set of rows.
            var count = logic.Count(null, true);
            if (count == 0)
            {
                MessageAjax.SetWarning("データがありません");
                this.plh商品キーワードList.Visible = false;
                // Returning here leaves the grid unbound and SessionPageInfo unchanged when there
                // are no rows.
                return;
            }
            this.plh商品キーワードList.Visible = true;

            this.lbl商品キーワードAllCount.Text = count.ToString();

            // A stored page index past the last page (e.g. after rows were deleted) moves to the last page.
            SessionPageInfo.KeepWithin(count);

            //VOと画面外の項目の結合
            var vo = logic.Get商品キーワードLVOList(
                null, 
                SessionSortInfo,
                SessionPageInfo.PageSize,
                SessionPageInfo.PageIndex * SessionPageInfo.PageSize,
                true);

            ///画面表示用
            var dataList = new List<商品キーワードData>();
            // vo holds only the current page: with PageIndex 2 and PageSize 20 the offset passed
            // above is 40, so rows 41 to 60 come back; 表示順 is turned into a string for display.
            for (var i = 0; i < vo.Count; i++)
            {
                var v = vo[i];
                var data = new 商品キーワードData();
                data.商品キーワード_商品キーワードID = v.商品キーワードID;
                data.商品キーワード_商品キーワード名 = v.商品キーワード名;
                data.商品キーワード_表示順 = v.表示順.ToString();
                dataList.Add(data);
            }

            // CurrentPageIndex and PageSize come from SessionPageInfo and VirtualItemCount from
            // the full count, so the pager reflects every row although DataSource holds only the
            // current page.
            this.dgd商品キーワードList.CurrentPageIndex =
                SessionPageInfo.PageIndex;
            this.dgd商品キーワードList.PageSize =
                SessionPageInfo.PageSize;
            this.dgd商品キーワードList.VirtualItemCount = count;
            this.dgd商品キーワードList.DataSource = dataList;
            this.dgd商品キーワードList.DataBind();
        }

        /// <summary>
        /// 表示用
        /// </summary>
        private class 商品キーワードData
        {
            public string 商品キーワード_商品キーワードID { get; set; }
            public string 商品キーワード_商品キーワード名 { get; set; }
            public string 商品キーワード_表示順 { get; set; }
        }

        /// <summary>
        /// DataGridのカラム情報
        /// 作成後の変更に対応しやすくするため列挙型を使用して指定している
        /// </summary>
        private enum Columns
        {
            /// <summary>
            /// Values are indexes into dgd商品キーワードList.Columns; dgd商品キーワードList_Load reads the
            /// SortExpression at index 1 for the default sort.
            /// </summary>
            商品キーワード_商品キーワード名 = 0,
            商品キーワード_表示順 = 1,
        }
        #endregion
        #endregion
        #region プロパティ・イベント等
        #region 表示設定の変更
        protected void dgd商品キーワードList_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // These handlers rely on SessionSortInfo and SessionPageInfo having been set by
            // dgd商品キーワードList_Load, and rebuild the list from the changed session state.
            SessionSortInfo.NextOrder(e.SortExpression);
            Create商品キーワードList();
        }
        protected void dgd商品キーワードList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            SessionPageInfo.PageIndex = e.NewPageIndex;
            Create商品キーワードList();
        }

        protected void uctl商品キーワードPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Going back to page 0 avoids an index that may not exist at the new size, e.g. with
            // 30 rows, page index 2 at 10 per page has no match at 50 per page.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = this.uctl商品キーワードPageSize.Value;
            Create商品キーワードList();
        }
        #endregion
        #region 一覧の表示設定
        protected void dgd商品キーワードList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            PageUtil.SetDataGridSelectedCssClass(e, dgd商品キーワードList, SessionSortInfo);
        }
        protected void dgd商品キーワードList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header and pager items have ItemIndex -1, and their sort and page links also raise
            // ItemCommand, so only data rows lead to the modify page.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            // CommandArgument is read with as, so an argument that is not a string stores null.
            商品キーワードModify.Session商品キーワードID = e.CommandArgument as string;
            new PageTransfer("商品キーワードModify.aspx").Redirect();
        }
        protected void dgd商品キーワードList_Load(object sender, EventArgs e)
        {
            // On postbacks the session state already exists and the event handlers rebuild the
            // list, so defaults are set and the list built here only on the first request.
            if (IsPostBack)
            {
                return;
            }

            if (SessionSortInfo == null)
            {
                SessionSortInfo = new SortInfo(dgd商品キーワードList.Columns[(int)Columns.商品キーワード_表示順].SortExpression, SortOrderType.AESC);
            }

            if (SessionPageInfo == null)
            {
                // A new PageInfo takes the control's current size and page index 0.
                SessionPageInfo = new PageInfo(uctl商品キーワードPageSize.Value, 0);
            }
            else
            {
                // With stored page info, the page-size control is set from it so the control shows
                // the size actually used for fetching.
                uctl商品キーワードPageSize.Value = SessionPageInfo.PageSize;
            }

            Create商品キーワードList();
        }

        #endregion
        #region 他ページへのページ遷移
        //=====Transferのメソッドは下の方＝====
        /// <summary>
        /// 登録ページへ遷移する
        /// </summary>
        private void 登録ページへ遷移する()
        {
            new PageTransfer("商品キーワードRegister.aspx").Redirect();
        }
        #endregion
        #endregion
    }
}
#endregion
