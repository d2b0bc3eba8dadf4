/*
 * Shows name-type records in a sortable, paged DataGrid and keeps the sort order, page index and
 * page size in session state under keys built from this class's full name. On the first,
 * non-postback request, the grid's Load handler sets session defaults and then calls
 * Create名称種別List. Later postbacks for sorting, paging and page-size changes update those session
 * values and call Create名称種別List again. Those handlers dereference the session objects without
 * null checks, so the grid's first Load must have run earlier in the same session. The register
 * button and the row commands clear the VO in session and redirect to the register or modify page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Name
{
    #region Partial class
    /// <summary>
    ///   nambetuList.aspx の統合コードビハインドクラス
    /// </summary>
    /// <remarks>
    ///   クラス名：名称種別List
    /// </remarks>
    public partial class 名称種別List : Fenroto.Common.Web.BasePage
    {
        #region Enum
        #region DataGridのカラムを表す列挙体
        /// <summary>
        ///   DataGridのカラムを表す列挙体
        /// </summary>
        private enum Columns
        {
            /// <summary>名称種別_名称種別コード</summary>
            名称種別_名称種別コード,
            /// <summary>名称種別_名称種別名</summary>
            名称種別_名称種別名
        }
        #endregion
        #endregion

        #region 名称種別Data
        /// <summary>
        ///   DataGridにバインドする行データ
        /// </summary>
        private class 名称種別Data
        {
            /// <summary>名称種別_名称種別コード</summary>
            public string 名称種別_名称種別コード { get; set; }
            /// <summary>名称種別_名称種別名</summary>
            public string 名称種別_名称種別名 { get; set; }
        }
        #endregion

        #region SessionKeys定義
        /// <summary>SessionSortInfoのキー</summary>
        private static string SessionKey_SortInfo = String.Format("{0}:SortInfo", typeof(名称種別List).FullName);
        /// <summary>SessionPageInfoのキー</summary>
        private static string SessionKey_PageInfo = String.Format("{0}:PageInfo", typeof(名称種別List).FullName);
        /// <summary>Session名称種別VOのキー</summary>
        static readonly string SessionKey_名称種別VO = String.Format("{0}:{1}", typeof(名称種別List).FullName, "名称種別VO");
        #endregion

        #region プロパティ

        #region SessionSortInfo
        /// <summary>
        ///   ソート条件をセッションに保持するためのプロパティです。
        /// </summary>
        /// <value>ソート条件</value>
        /// <remarks>SortInfoはページング定義テーブル内で定義されている値（SortKey）です。</remarks>
        public static SortInfo SessionSortInfo
        {
            // Returns null until dgd名称種別List_Load stores a default on a first-visit request.
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }
        #endregion

        #region SessionPageInfo
        /// <summary>
        ///   ページ条件をセッションに保持するためのプロパティです。
        /// </summary>
        /// <value>ページ条件</value>
        public static PageInfo SessionPageInfo
        {
            // Also null until the grid's first Load; the sort, paging and page-size handlers
            // assume it is already set.
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }
        #endregion


        #region Session名称種別VO
        /// <summary>
        /// 名称種別VO
        /// </summary>
        public static 名称種別VO Session名称種別VO
        {
            // This page only ever assigns null here, just before each redirect.
            get { return (名称種別VO)HttpContext.Current.Session[SessionKey_名称種別VO]; }
            set { HttpContext.Current.Session[SessionKey_名称種別VO] = value; }
        }
        #endregion
 


        #endregion

        #region イベントハンドラ

        #region Page_Load
        /// <summary>
        /// ページロード時の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Restores the browser's scroll position so that sorting or paging a long grid does
            // not jump back to the top.
            if (this.IsPostBack)
            {
                this.MaintainScrollPositionOnPostBack = true;
            }
        }
        #endregion

        #region clbtn登録_Click
        /// <summary>
        /// [登録] ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Clears the VO before opening the register page, so a value left by an earlier visit
            // does not stay in the session under this key.
            名称種別List.Session名称種別VO = null;
            new PageTransfer("名称種別Register.aspx").Redirect();
        }
        #endregion

        #region dgd名称種別List_Load(DataGridのロード時のイベントハンドラ)
        /// <summary>
        ///   dgd名称種別List_Load(Load)
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd名称種別List_Load(object sender, EventArgs e)
        {
            // PostBack
            if (IsPostBack)
            {
                // On postbacks, the sort, paging and page-size handlers rebuild the list
                // themselves.
                return;
            }

            // ソート情報をセッションにセット
            if (SessionSortInfo == null)
            {
                // Indexes the grid's columns through the Columns enum, so the enum order must
                // match the grid's column order. The default sort is ascending on the code column.
                SessionSortInfo = new SortInfo(this.dgd名称種別List.Columns[(int)Columns.名称種別_名称種別コード].SortExpression, SortOrderType.ASC);
            }

            // ページ情報をセッションにセット
            if (SessionPageInfo == null)
            {
                // On the first visit, the page size comes from the selector's own default and
                // paging starts at page 0.
                SessionPageInfo = new PageInfo(this.uctl名称種別PageSize.Value, 0);
            }
            else
            {
                // On a return visit, the saved size is pushed back into the selector so that it
                // agrees with the grid.
                this.uctl名称種別PageSize.Value = SessionPageInfo.PageSize;
            }

            this.Create名称種別List();
        }
        #endregion

        #region Create名称種別List
        /// <summary>名称種別リストを作成する</summary>
        private void Create名称種別List()
        {
            // The logic object is built with the current login user.
            名称種別Logic c名称種別Logic = new Fenroto.Logistics.Customer.Common.Logic.名称種別Logic(SessionLoginUser);

            // The total row count drives both the empty check and the grid's VirtualItemCount.
            int iCount = c名称種別Logic.Count(null, true);

            // 件数
            if (iCount == 0)
            {
                // With zero rows, a warning is shown, the whole placeholder is hidden, and the
                // grid is not bound.
                MessageAjax.SetWarning("データがありません");
                this.plh名称種別List.Visible = false;
                return;
            }

            // Made visible again, because an earlier empty result may have hidden it.
            this.plh名称種別List.Visible = true;
            this.lbl名称種別AllCount.Text = iCount.ToString();
            // A saved page past the last one, after rows were removed, moves to the last page.
            SessionPageInfo.KeepWithin(iCount);

            // Fetches only one page of rows, with the offset computed as PageIndex × PageSize. For
            // example, page index 2 with size 20 asks for 20 rows starting at row 40.
            List<名称種別LVO> l名称種別LVO = c名称種別Logic.Get名称種別LVOList(null, SessionSortInfo
                                                                      , SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false);

            // 変換アセンブラクラスを作る
            List<名称種別Data> l名称種別Data = new List<名称種別Data>();

            // Copies each fetched row into a 名称種別Data that holds just the code and the name.
            for (int i = 0; i < l名称種別LVO.Count; i++)
            {
                名称種別LVO c名称種別LVO = l名称種別LVO[i];

                名称種別Data dataLine = new 名称種別Data();

                dataLine.名称種別_名称種別コード = c名称種別LVO.名称種別コード;

                dataLine.名称種別_名称種別名 = c名称種別LVO.名称種別名;



                // アセンブラクラスに追加
                l名称種別Data.Add(dataLine);
            }

            // DataGridにバインド
            this.dgd名称種別List.CurrentPageIndex = SessionPageInfo.PageIndex;  // カレントページ
            // The grid is told which page and size it is showing, because the data source holds
            // only that one page.
            this.dgd名称種別List.PageSize = SessionPageInfo.PageSize;           // ページサイズ
            // Under custom paging, the pager counts pages from this total rather than from the
            // bound rows. For example, 45 rows at size 20 give three pages.
            this.dgd名称種別List.VirtualItemCount = iCount;                     // 件数
            this.dgd名称種別List.DataSource = l名称種別Data;
            this.dgd名称種別List.DataBind();
        }

        #endregion

        #region dgd名称種別List_SortCommand
        /// <summary>
        /// Grid⇒「Sort」列ヘッダークリック時のイベントハンドラ
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>下位でデータバインドを実施（SortCommandイベント）</remarks>
        protected void dgd名称種別List_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // Updates the session sort from the clicked column's expression and leaves the page
            // index unchanged, then re-queries with the new order.
            SessionSortInfo.NextOrder(e.SortExpression);

            Create名称種別List();
        }
        #endregion

        #region dgd名称種別List_PageIndexChanged
        /// <summary>
        ///   dgd名称種別List_PageIndexChanged
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>下位でデータバインドを実施（PageIndexChangedイベント）</remarks>
        protected void dgd名称種別List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The grid does not fetch rows itself, so the new index is saved and the list is
            // rebuilt for that page.
            SessionPageInfo.PageIndex = e.NewPageIndex;

            Create名称種別List();
        }
        #endregion

        #region uctl名称種別PageSize_SelectedIndexChanged
        /// <summary>
        /// PageSizeチェンジイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void uctl名称種別PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goes back to the first page, because the old index may not exist at the new size.
            // For example, index 4 at size 10 covers rows 40–49, but with size 50 and 45 rows
            // there is only index 0.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = this.uctl名称種別PageSize.Value;

            Create名称種別List();
        }
        #endregion

        #region dgd名称種別List_ItemDataBound
        /// <summary>
        /// dgd名称種別List_ItemDataBound
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd名称種別List_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // ソートされているカラムのセルに、識別用のCSSをセットする
            PageUtil.SetDataGridSelectedCssClass(e, this.dgd名称種別List, SessionSortInfo);
        }
        #endregion

        #region dgd名称種別List_ItemCommand
        /// <summary>
        /// Grid⇒（ButtonColumn押下時）クリック時のイベントハンドラ
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd名称種別List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have ItemIndex -1, and a command from them does not
            // navigate.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            名称種別List.Session名称種別VO = null;
            // The row's CommandArgument is handed to the modify page through its static session
            // property before the redirect.
            名称種別Modify.Session名称種別コード = (string)e.CommandArgument;

            new PageTransfer("名称種別Modify.aspx").Redirect();
        }
        #endregion

        #endregion

    }
    #endregion
}
