/*
 * Shows a paged, sortable grid of menus and leads to the register and modify screens. Sort and
 * page settings live in the session, so coming back to the list restores them. dgdメニューList_Load
 * seeds them on the first request, and each sort, page or page-size event updates them and calls
 * CreateメニューList again. CreateメニューList counts the rows, fetches only the current page through
 * メニューLogic, copies each row into a display class and binds the grid. Choosing a row stores its ID
 * in メニューModify.SessionメニューID before redirecting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Web.UI.Code;


namespace Fenroto.Logistics.Customer.Web.Menu
{
    /// <summary>
    /// メニュー一覧
    /// </summary>
    public partial class メニューList : BasePage
    {
        #region [SessionProperty]

        /// <summary>
        /// [SortInfo]についてのキー
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(メニューList).FullName);

        /// <summary>
        /// [PageInfo]についてのキー
        /// </summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(メニューList).FullName);

        /// <summary>
        /// ソート情報セッション
        /// </summary>
        public static SortInfo SessionSortInfo
        {
            // The session keys start with this class's full name, so other pages' sort and page
            // settings cannot overwrite these. The getters return null until dgdメニューList_Load
            // seeds them.
            get { return (SortInfo)System.Web.HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        /// <summary>
        /// ページ情報セッション
        /// </summary>
        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)System.Web.HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }
        #endregion [SessionProperty]

        #region [Page_Load]

        /// <summary>
        /// [Page_Load]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks return early here. The grid's own Load handler decides whether to rebuild.
            if (IsPostBack)
            {
                // ポストバック時にスクロール位置の維持
                MaintainScrollPositionOnPostBack = true;
                return;
            }
        }
        #endregion [Page_Load]

        #region [新規登録]

        /// <summary>
        /// [新規登録]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            new PageTransfer("メニューRegister.aspx").Redirect();
        }
        #endregion [新規登録]

        #region [dgdメニューList_Load]

        /// <summary>
        /// [メニューList_Load]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgdメニューList_Load(object sender, EventArgs e)
        {
            // On postbacks only the event handlers below rebuild the grid, so building it here as
            // well would run the queries twice.
            if (IsPostBack)
            {
                return;
            }

            // ソート情報が未設定なら初期化
            if (SessionSortInfo == null)
            {
                // The default sort is ascending on the SortExpression of the grid column at
                // position Columns.メニュー_メニューID, which is 0.
                SessionSortInfo = new SortInfo(dgdメニューList.Columns[(int)Columns.メニュー_メニューID].SortExpression, SortOrderType.Asc);
            }

            // ページ情報が未設定なら初期化
            if (SessionPageInfo == null)
            {
                // On a first visit the page size comes from the size control and the page index
                // starts at 0. On later visits the saved size is written back into the control, so
                // the two agree.
                SessionPageInfo = new PageInfo(uctlメニューPageSize.Value, 0);
            }
            else
            {
                // ページサイズをコントロールにセットする。
                uctlメニューPageSize.Value = SessionPageInfo.PageSize;
            }

            // dgdメニューListを作る
            CreateメニューList();
        }
        #endregion [dgdメニューList_Load]

        #region [dgdメニューList作成]

        /// <summary>
        /// [メニューList]を作る
        /// </summary>
        private void CreateメニューList()
        {
            var logic = new メニューLogic(SessionLoginUser);

            // 件数を取得する
            int allCount = logic.Count(null, false, null);
            // With no rows, the grid area is hidden and a warning is shown, and the page query is
            // skipped.
            if (allCount == 0)
            {
                MessageAjax.SetWarning("データがありません");

                plhメニューList.Visible = false;
                return;
            }

            plhメニューList.Visible = true;

            // 件数をコントロールにセットする。
            lblメニューAllCount.Text = allCount.ToString();
            // A saved page past the last one, after rows were removed, moves to the last page.
            SessionPageInfo.KeepWithin(allCount);

            // データを取得する
            List<メニューLVO> list = logic.GetメニューLVOList(null, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize);

            // 表示用データを作る
            List<メニューData> dataList = new List<メニューData>();
            // Each LVO row is copied into a メニューData holding only the ID and the name for the
            // grid.
            for (int i = 0; i < list.Count; i++)
            {
                var vo = list[i];
                var data = new メニューData();
                data.メニュー_メニューID = vo.メニューID;
                data.メニュー_メニュー名 = vo.メニュー名;
                dataList.Add(data);
            }

            // DataGridにデータをセットする
            dgdメニューList.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgdメニューList.PageSize = SessionPageInfo.PageSize;
            // The grid gets the total row count while only the current page's rows are bound. The
            // offset passed to GetメニューLVOList above is PageIndex × PageSize; for example, page
            // index 2 at 20 rows skips 40 rows.
            dgdメニューList.VirtualItemCount = allCount;
            dgdメニューList.DataSource = dataList;
            dgdメニューList.DataBind();
        }
        #endregion [dgdメニューList作成]

        #region [dgdメニューList_SortCommand]

        /// <summary>
        /// [メニューList_SortCommand]
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void dgdメニューList_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // ソート対象を更新する。
            SessionSortInfo.NextOrder(e.SortExpression);

            // dgdメニューListを作る
            CreateメニューList();
        }
        #endregion [dgdメニューList_SortCommand]

        #region [dgdメニューList_PageChanged]

        /// <summary>
        /// [メニューList_PageChanged]
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void dgdメニューList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // 表示対象のページ数を更新する
            SessionPageInfo.PageIndex = e.NewPageIndex;

            // dgdメニューListを作る
            CreateメニューList();
        }
        #endregion [dgdメニューList_PageChanged]

        #region [uctlメニューPageSize_SelectedIndexChanged]

        /// <summary>
        /// [uctlメニューPageSize_SelectedIndexChanged]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void uctlメニューPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ページ情報を更新する。
            SessionPageInfo.PageIndex = 0;
            // The index is reset to 0 before the new size is applied. Page index 5 at 10 rows
            // starts at row 50, but at 50 rows it would start at row 250, possibly past the end.
            SessionPageInfo.PageSize = uctlメニューPageSize.Value;

            // dgdメニューListを作る
            CreateメニューList();
        }
        #endregion [uctlメニューPageSize_SelectedIndexChanged]

        #region [dgdメニューList_ItemDataBound]

        /// <summary>
        /// dgdメニューList_ItemDataBound
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgdメニューList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            PageUtil.SetDataGridSelectedCssClass(e, dgdメニューList, SessionSortInfo);
        }
        #endregion [dgdメニューList_ItemDataBound]

        #region [dgdメニューList_ItemCommand]

        /// <summary>
        /// dgdメニューList_ItemCommand
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void dgdメニューList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have ItemIndex -1, and sort and page clicks raise
            // ItemCommand through them. This guard lets only data rows lead to the modify screen.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }
            // The command argument is taken as the menu ID string and passed to the modify page
            // through its session property.
            メニューModify.SessionメニューID = (string)e.CommandArgument;
            new PageTransfer("メニューModify.aspx").Redirect();
        }
        #endregion [dgdメニューList_ItemCommand]

        #region [表示用データクラス / enum Columns]

        /// <summary>
        /// 表示用データクラス
        /// </summary>
        private class メニューData
        {
            public string メニュー_メニューID { get; set; }
            public string メニュー_メニュー名 { get; set; }
        }

        /// <summary>
        /// 並び順列挙型
        /// </summary>
        private enum Columns
        {
            /// <summary>
            /// The values are column positions in dgdメニューList. Only メニュー_メニューID is read, to get the
            /// default sort expression.
            /// </summary>
            メニュー_メニューID = 0,
            メニュー_メニュー名 = 1,
        }
        #endregion [表示用データクラス / enum Columns]

    }
}
