/*
 * Shows one page at a time of the products that match the search criteria held in the session, and
 * lets the user download the results, open a product for editing or start a new one. Sort order,
 * page position and criteria are kept in session state, so they survive postbacks and visits to
 * other pages. The grid's Load handler sets defaults on first view. Each sort, page or page-size
 * event updates that state and then rebuilds the grid through Create商品List. Before moving to the
 * edit or register page, the shared session product object is cleared.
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
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
 

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
    #region Partial class
    /// <summary>
    ///   商品List.aspx の統合コードビハインドクラス
    /// </summary>
    /// <remarks>
    ///   クラス名：商品List
    /// </remarks>
    public partial class 商品List : Fenroto.Common.Web.BasePage
    {
        #region Enum
        #region DataGridのカラムを表す列挙体
        /// <summary>
        ///   DataGridのカラムを表す列挙体
        /// </summary>
        private enum Columns
        {
             
            /// <summary>
            /// Each member's position is used as an index into dgd商品List.Columns and into a row's
            /// Cells, so the order has to match the grid's column order. This first member is index
            /// 0, the cell that ItemDataBound reads.
            /// </summary>
            商品_カテゴリID,
            /// <summary>商品_商品名</summary>
            商品_商品名,
            /// <summary>商品_商品コード</summary>
            商品_商品コード,
            /// <summary>
            /// SetUpPage swaps this column in for 商品_商品コード for customer users with 一般 rights.
            /// </summary>
            商品_商品コードリンク無し,
            /// <summary>商品_商品JASC_副題名</summary>
            商品_商品JASC_副題名,
            /// <summary>商品_型番</summary>
            商品_型番,
            /// <summary>商品_商品JASC_種別</summary>
            商品_商品JASC_種別,
            /// <summary>商品_商品JASC_内部用備考</summary>
            商品_商品JASC_内部用備考,
            /// <summary>商品_商品JASC_メディア</summary>
            商品_商品JASC_メディア,
            /// <summary>商品_商品JASC_テープ番号</summary>
            商品_商品JASC_テープ番号,
            /// <summary>商品_商品JASC_部課コード</summary>
            商品_商品JASC_部課コード,
            /// <summary>商品_商品JASC_担当者</summary>
            商品_商品JASC_担当者,
            /// <summary>商品_商品JASC_記入者</summary>
            商品_商品JASC_記入者,
            /// <summary>商品_商品JASC_再利用</summary>
            商品_商品JASC_再利用,
            /// <summary>商品_備考</summary>
            商品_備考,
            /// <summary>商品_商品JASC_登録日</summary>
            商品_商品JASC_登録日,
            /// <summary>商品_商品JASC_倉庫フィルム番号</summary>
            商品_商品JASC_倉庫フィルム番号,
            /// <summary>商品_商品JASC_枝番</summary>
            商品_商品JASC_枝番,
            /// <summary>商品_JANコード</summary>
            商品_JANコード,
            /// <summary>在庫フラグ</summary>
            在庫フラグ
        }
        #endregion
        #endregion

        #region 商品Data
        /// <summary>
        ///   DataGridにバインドする行データ
        /// </summary>
        private class 商品Data
        {
            /// <summary>
            /// Every value is a string, so numbers and dates are formatted in Create商品List before
            /// binding.
            /// </summary>
            public string 商品_商品ID { get; set; }
            public string 商品_商品コード { get; set; }
            public string 商品_カテゴリ_カテゴリ名 { get; set; }
            public string 商品_商品名 { get; set; }
            public string 商品_商品JASC_副題名 { get; set; }
            public string 商品_型番 { get; set; }
            public string 商品_商品JASC_種別 { get; set; }
            public string 商品_商品JASC_内部用備考 { get; set; }
            public string 商品_商品JASC_メディア { get; set; }
            public string 商品_商品JASC_テープ番号 { get; set; }
            public string 商品_商品JASC_部課コード { get; set; }
            public string 商品_商品JASC_担当者 { get; set; }
            public string 商品_商品JASC_記入者 { get; set; }
            public string 商品_商品JASC_再利用 { get; set; }
            public string 商品_備考 { get; set; }
            public string 商品_商品JASC_登録日 { get; set; }
            public string 商品_商品JASC_倉庫フィルム番号 { get; set; }
            public string 商品_商品JASC_枝番 { get; set; }
            public string 商品_JANコード { get; set; }
            public string 商品_在庫_数量 { get; set; }
            public string 商品_商品コードリンク無し { get; set; }
        }
        #endregion

        #region SessionKeys定義
        /// <summary>SessionSortInfoのキー</summary>
        private static string SessionKey_SortInfo = String.Format("{0}:SortInfo", typeof(商品List).FullName);
        /// <summary>SessionPageInfoのキー</summary>
        private static string SessionKey_PageInfo = String.Format("{0}:PageInfo", typeof(商品List).FullName);
        /// <summary>
        /// Holds the search criteria that both the grid query and the download read. Like the other
        /// keys, it is prefixed with the full type name so keys from other pages cannot collide
        /// with it.
        /// </summary>
        static readonly string SessionKey_CVO = String.Format("{0}:{1}", typeof(商品List).FullName, "CVO");

        /// <summary>
        /// Key for the product object shared with the edit pages. This page sets it to null before
        /// each navigation to them.
        /// </summary>
        private static readonly string SessionKey_商品VO = String.Format("{0}:{1}", typeof(商品List).FullName, "商品VO");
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
            // The cast returns null when nothing is stored yet. dgd商品List_Load relies on that null
            // to seed a default sort.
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
            // Null until the grid's first Load stores a PageInfo. The sort, page and size handlers
            // dereference it without a check.
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }
        #endregion

        #region SessionCVO
        /// <summary>
        ///   基本検索情報をセッションに保持するためのプロパティです
        /// </summary>
        /// <value>基本検索情報</value>
        public static 商品CVO SessionCVO
        {
            // Passed unchanged to both the count and the page query. A null here means no criteria
            // are passed.
            get { return (商品CVO)HttpContext.Current.Session[SessionKey_CVO]; }
            set { HttpContext.Current.Session[SessionKey_CVO] = value; }
        }
        #endregion

        #region Session商品VO
        /// <summary>
        /// 商品VO
        /// </summary>
        public static 商品VO Session商品VO
        {
            // A null value tells the edit page to load the product from the database instead of
            // reusing session edits.
            get { return (商品VO)HttpContext.Current.Session[SessionKey_商品VO]; }
            set { HttpContext.Current.Session[SessionKey_商品VO] = value; }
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
            // Setup runs only on the first view. On later postbacks the grid is rebuilt by the
            // event handlers instead.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            // Runs only on the first view, which happens before the download button can be
            // clicked.
            this.PostBackControlIDList.Add(this.clbtnダウンロード.ID);

            SetUpPage();
        }

        private void SetUpPage()
        {
            //顧客ユーザの場合
            if (
                SessionLoginUser.ユーザ区分 == "顧客ユーザ"
            )
            {
                // Customer users cannot open the register page from here.
                clbtn登録.Visible = false;

                //閲覧モードの場合
                if (SessionLoginUser.顧客権限 == "一般")
                {
                    // For 一般 rights, the code column without a link replaces the linked one, so
                    // these users cannot reach the edit page by the code.
                    dgd商品List.Columns[(int)Columns.商品_商品コードリンク無し].Visible = true;
                    dgd商品List.Columns[(int)Columns.商品_商品コード].Visible = false;
                }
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
            // Clears any product left over from an earlier edit, so the register page does not
            // receive stale data.
            商品List.Session商品VO = null;
            // Tells the register page to come back to this list.
            商品Register.SessionReturnPath = "商品List.aspx";
            new PageTransfer("商品Register.aspx").Redirect();
        }
        #endregion

        #region clbtnダウンロード_Click
        /// <summary>
        /// [ダウンロード] ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void clbtnダウンロード_Click(object sender, EventArgs e)
        {
            商品ダウンロードLogic cデータロジック
                = new 商品ダウンロードLogic("商品ダウンロード", SessionLoginUser);

            // The download uses the same criteria and sort as the grid. No PageInfo is passed to
            // it.
            cデータロジック.商品CVO = SessionCVO;
            cデータロジック.SortInfo = SessionSortInfo;

            // Process builds the file contents. FileName is read only after this call.
            byte[] bytes = cデータロジック.Process();

            PageUtil.OutputFile(cデータロジック.FileName, bytes);
        }
        #endregion

        #region clbtn戻る_Click
        /// <summary>
        /// [戻る] ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Returns to the search page and leaves the session criteria as they are.
            new PageTransfer("商品Search.aspx").Redirect();
        }
        #endregion

        #region dgd商品List_Load(DataGridのロード時のイベントハンドラ)
        /// <summary>
        ///   dgd商品List_Load(Load)
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd商品List_Load(object sender, EventArgs e)
        {
            // PostBack
            if (IsPostBack)
            {
                // On postback the sort, page and size handlers rebuild the grid themselves.
                return;
            }

            // ソート情報をセッションにセット
            if (SessionSortInfo == null)
            {
                // The default is an ascending sort on the product code column's SortExpression. It
                // is kept for the rest of the session.
                SessionSortInfo = new SortInfo(this.dgd商品List.Columns[(int)Columns.商品_商品コード].SortExpression, SortOrderType.ASC);
            }

            // ページ情報をセッションにセット
            if (SessionPageInfo == null)
            {
                // The first view starts at page 0 with the selector's size. Later views restore
                // the saved size into the selector instead.
                SessionPageInfo = new PageInfo(this.uctl商品PageSize.Value, 0);
            }
            else
            {
                this.uctl商品PageSize.Value = SessionPageInfo.PageSize;
            }

            // 顧客商品コード管理が「0」の場合
            if ( システム設定Factory.GetInstance().顧客商品コード管理.設定値1 == "0" )
	        {
                // This runs after SetUpPage, because control Load events follow the page's Load.
                // When this setting is "0", the linked code column is hidden regardless of the
                // user type.
                this.dgd商品List.Columns[(int)Columns.商品_商品コード].Visible = false;
	        }

            // Only the first view binds here. Later rebuilds come from the event handlers.
            this.Create商品List();
        }
        #endregion

        #region Create商品List
        /// <summary>商品リストを作成する</summary>
        private void Create商品List()
        {
            商品Logic c商品Logic = new 商品Logic(SessionLoginUser);

            // The total uses the same criteria as the page query, so the count label and the pager
            // agree with the rows shown.
            int iCount = c商品Logic.Count(SessionCVO, false);

            // 件数
            if (iCount == 0)
            {
                // With no matching rows, a warning is set and the user is sent back to the search
                // page.
                MessageAjax.SetWarning("データがありません");
                new PageTransfer("商品Search.aspx").Redirect();
            }
            // 件数
            this.lbl商品AllCount.Text = iCount.ToString();
            // A saved page past the last one, after rows were removed, moves to the last page.
            SessionPageInfo.KeepWithin(iCount);

            // Fetches only one page: PageSize rows starting at PageIndex × PageSize. For example,
            // page index 2 with a size of 20 starts at row 40. The delegate adds the joins that
            // fill the nested objects read below.
            List<商品LVO> l商品LVO = c商品Logic.Get商品LVOList(SessionCVO, SessionSortInfo
                                                                      , SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, delegate(商品DAO 商品DAO)
            {
                //JOIN部分の定義
                商品DAO.Join商品JASC(false);


				// The stock and category joins fill 在庫 and カテゴリ, which the loop dereferences
				// without null checks.
				商品DAO.LeftOuterJoin在庫(false);
                
                商品DAO.LeftOuterJoinカテゴリ(false);

            });

            // 変換アセンブラクラスを作る
            List<商品Data> l商品Data = new List<商品Data>();

            // Rows are copied in query order, so the grid shows them in the session sort order.
            for (int i = 0; i < l商品LVO.Count; i++)
            {
                商品LVO c商品LVO = l商品LVO[i];

                商品Data dataLine = new 商品Data();


                dataLine.商品_商品ID = c商品LVO.商品ID;

                // Reads through the nested カテゴリ object filled by the join.
                dataLine.商品_カテゴリ_カテゴリ名 = c商品LVO.カテゴリ.カテゴリ名;

                dataLine.商品_商品コード = c商品LVO.商品コード;

                dataLine.商品_商品名 = c商品LVO.商品名;

                // Archive fields come from the nested 商品JASC object filled by Join商品JASC.
                dataLine.商品_商品JASC_副題名 = c商品LVO.商品JASC.副題名;

                dataLine.商品_型番 = c商品LVO.型番;

                dataLine.商品_商品JASC_種別 = c商品LVO.商品JASC.種別;

                dataLine.商品_商品JASC_内部用備考 = c商品LVO.商品JASC.内部用備考;

                dataLine.商品_商品JASC_メディア = c商品LVO.商品JASC.メディア;

                dataLine.商品_商品JASC_テープ番号 = c商品LVO.商品JASC.テープ番号;

                dataLine.商品_商品JASC_部課コード = c商品LVO.商品JASC.部課コード;

                dataLine.商品_商品JASC_担当者 = c商品LVO.商品JASC.担当者;

                dataLine.商品_商品JASC_記入者 = c商品LVO.商品JASC.記入者;

                dataLine.商品_商品JASC_再利用 = c商品LVO.商品JASC.再利用;

                dataLine.商品_備考 = c商品LVO.備考;

                // The date is shown without its time part, for example 2020/04/01.
                dataLine.商品_商品JASC_登録日 = c商品LVO.商品JASC.登録日.ToString("yyyy/MM/dd");

                dataLine.商品_商品JASC_倉庫フィルム番号 = c商品LVO.商品JASC.倉庫フィルム番号;

                dataLine.商品_商品JASC_枝番 = c商品LVO.商品JASC.枝番;

                dataLine.商品_JANコード = c商品LVO.JANコード;

                // The stock quantity is read through the 在庫 join and converted to text for
                // display.
                dataLine.商品_在庫_数量 = c商品LVO.在庫.数量.ToString();

                // The same code is copied again so the no-link column has its own bound field.
                dataLine.商品_商品コードリンク無し = c商品LVO.商品コード;


                // アセンブラクラスに追加
                l商品Data.Add(dataLine);
            }

            // DataGridにバインド
            this.dgd商品List.CurrentPageIndex = SessionPageInfo.PageIndex;  // カレントページ
            // PageSize and CurrentPageIndex come from the session so the pager matches the rows
            // fetched.
            this.dgd商品List.PageSize = SessionPageInfo.PageSize;           // ページサイズ
            // The pager is given the full count, while DataSource holds only one page of rows.
            this.dgd商品List.VirtualItemCount = iCount;                     // 件数
            this.dgd商品List.DataSource = l商品Data;
            this.dgd商品List.DataBind();
        }

        #endregion

        #region dgd商品List_SortCommand
        /// <summary>
        /// Grid⇒「Sort」列ヘッダークリック時のイベントハンドラ
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>下位でデータバインドを実施（SortCommandイベント）</remarks>
        protected void dgd商品List_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // NextOrder updates the session sort from the clicked column. The page index is left
            // as it is, and the grid is rebuilt with the new order.
            SessionSortInfo.NextOrder(e.SortExpression);
            
            Create商品List();
        }
        #endregion

        #region dgd商品List_PageIndexChanged
        /// <summary>
        ///   dgd商品List_PageIndexChanged
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>下位でデータバインドを実施（PageIndexChangedイベント）</remarks>
        protected void dgd商品List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The new page index is stored first, because Create商品List reads the position only
            // from the session.
            SessionPageInfo.PageIndex = e.NewPageIndex;

            Create商品List();
        }
        #endregion

        #region uctl商品PageSize_SelectedIndexChanged
        /// <summary>
        /// PageSizeチェンジイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void uctl商品PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page index goes back to the first page, since the old index may be past the end
            // at the new size. For example, page 5 at size 10 does not exist at size 100 when
            // there are 60 rows.
            SessionPageInfo.PageIndex = 0;
            // The size is read from the selector that raised the event.
            SessionPageInfo.PageSize = this.uctl商品PageSize.Value;

            Create商品List();
        }
        #endregion

        #region dgd商品List_ItemDataBound
        /// <summary>
        /// dgd商品List_ItemDataBound
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd商品List_ItemDataBound(object sender, DataGridItemEventArgs e)
        {

            // ソートされているカラムのセルに、識別用のCSSをセットする
            PageUtil.SetDataGridSelectedCssClass(e, this.dgd商品List, SessionSortInfo);

            // This matches whenever the cell text contains the character 0 anywhere, so "10" also
            // turns the row pink.
            if (e.Item.Cells[(int)Columns.商品_カテゴリID].Text.IndexOf("0") != -1)
            {
                //全体的なBGカラーを変更する
                e.Item.BackColor = System.Drawing.Color.Pink;
            }
        }
        #endregion

        #region dgd商品List_ItemCommand
        /// <summary>
        /// Grid⇒（ButtonColumn押下時）クリック時のイベントハンドラ
        /// </summary>
        /// <param name="source">イベント発生コントロール</param>
        /// <param name="e">イベントパラメータ</param>
        protected void dgd商品List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header and footer rows report an ItemIndex of -1 and have no product behind them.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            // Clearing the shared object makes 商品Modify load this product fresh from the database.
            商品List.Session商品VO = null;
            // The clicked row's CommandArgument is taken as the product ID for the edit page.
            商品Modify.Session商品ID = (string)e.CommandArgument;

            new PageTransfer("商品Modify.aspx").Redirect();
        }
        #endregion

        #endregion

    }
    #endregion
}
