/*
 * Shows stock-in put-away totals, grouped by put-away date and state, in a paged and sortable
 * grid, and exports every matching row as a Shift_JIS CSV file. The sort order, page position and
 * search condition live in session under keys built from this type's full name. This page only
 * reads the search condition, so it must be set before the user arrives here. On first display the
 * grid's Load handler fills in default sort and paging and builds the list. The sort, page and
 * page-size handlers change the session state and rebuild the list. The download handler runs the
 * same query without paging.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Logistics.Common.Web;
using System.IO;
using Fenroto.Common.IO.FileIO;
using Fenroto.Common.IO.Util;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Util;

namespace Fenroto.Logistics.Customer.Web.Binning
{
    public partial class 入庫棚入List : BasePage
    {
        /// <summary>棚入日別状態別入庫集計をCellにもつDataクラス</summary>
        private class 棚入日別状態別入庫集計Data
        {
            /// <summary>入庫_入庫予定_仕入先_仕入先名</summary>
            public string 入庫_入庫予定_仕入先_仕入先名 { get; set; }
            /// <summary>入庫_イレギュラー区分Name_名称値1</summary>
            public string 入庫_イレギュラー区分Name_名称値1 { get; set; }
            /// <summary>商品_商品コード</summary>
            public string 商品_商品コード { get; set; }
            /// <summary>商品_型番</summary>
            public string 商品_型番 { get; set; }
            /// <summary>商品_商品名</summary>
            public string 商品_商品名 { get; set; }
            /// <summary>状態Name_名称値1</summary>
            public string 状態Name_名称値1 { get; set; }
            /// <summary>数量</summary>
            public string 数量 { get; set; }
            /// <summary>入庫_イレギュラー理由</summary>
            public string 入庫_イレギュラー理由 { get; set; }
            /// <summary>棚入日</summary>
            public string 棚入日 { get; set; }
        }

        /// <summary>表示項目列挙型。</summary>
        private enum Columns
        {
            /// <summary>棚入日</summary>
            棚入日,
            /// <summary>入庫_入庫予定_仕入先_仕入先名</summary>
            入庫_入庫予定_仕入先_仕入先名,
            /// <summary>入庫_イレギュラー区分Name_名称値1</summary>
            入庫_イレギュラー区分Name_名称値1,
            /// <summary>商品_商品コード</summary>
            商品_商品コード,
            /// <summary>商品_型番</summary>
            商品_型番,
            /// <summary>商品_商品名</summary>
            商品_商品名,
            /// <summary>状態Name_名称値1</summary>
            状態Name_名称値1,
            /// <summary>数量</summary>
            数量,
            /// <summary>入庫_イレギュラー理由</summary>
            入庫_イレギュラー理由
        }

        /// <summary>Excelダウンロードファイル出力項目列挙型。</summary>
        private enum FileColumns
        {
            /// <summary>棚入日</summary>
            棚入日,
            /// <summary>入庫_入庫予定_仕入先_仕入先名</summary>
            入庫_入庫予定_仕入先_仕入先名,
            /// <summary>入庫_イレギュラー区分Name_名称値1</summary>
            入庫_イレギュラー区分Name_名称値1,
            /// <summary>商品_商品コード</summary>
            商品_商品コード,
            /// <summary>商品_型番</summary>
            商品_型番,
            /// <summary>商品_商品名</summary>
            商品_商品名,
            /// <summary>状態Name_名称値1</summary>
            状態Name_名称値1,
            /// <summary>数量</summary>
            数量,
            /// <summary>入庫_イレギュラー理由</summary>
            入庫_イレギュラー理由
        }

        #region Sessionプロパティ
        //-- 入庫棚入

        /// <summary>ソートの情報のキー名</summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(入庫棚入List).FullName);
        /// <summary>ソートの情報</summary>
        public static SortInfo SessionSortInfo
        {
            // Returns null until assigned; dgd入庫棚入List_Load sets a default on first display, and
            // the sort handler relies on it being set by then.
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        /// <summary>表示ページの情報のキー名</summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(入庫棚入List).FullName);
        /// <summary>表示ページの情報</summary>
        public static PageInfo SessionPageInfo
        {
            // PageIndex is zero-based and is turned into a row offset of PageIndex * PageSize when
            // the list is built.
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        /// <summary>検索条件VOのキー名</summary>
        private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(入庫棚入List).FullName);
        /// <summary>検索条件VO</summary>
        public static 棚入日別状態別入庫集計CVO SessionCVO
        {
            // Read by both the list and the download; nothing on this page assigns it.
            get { return (棚入日別状態別入庫集計CVO)HttpContext.Current.Session[SessionKey_CVO]; }
            set { HttpContext.Current.Session[SessionKey_CVO] = value; }
        }
        #endregion

        #region イベント
        /// <summary>ページ読込処理</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// ポストバック使用時には実装必須
        /// <see cref="BasePage.MaintainScrollPositionOnPostBack"/>プロパティをtrueにする。
        /// </remarks>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the scroll position, while the first request instead registers the
            // download button's ID in PostBackControlIDList.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                // ダウンロードをポストバックで実行
                PostBackControlIDList.Add(clbtnダウンロード.ID);

            }
        }

        /// <summary>CoolButton.Click時の呼出し処理（ダウンロード）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void clbtnダウンロード_Click(object sender, EventArgs e)
        {
            // The cast picks the Logic constructor overload that takes a DBUtil, passing no
            // existing connection.
            棚入日別状態別入庫集計Logic logic = new 棚入日別状態別入庫集計Logic(SessionLoginUser, (DBUtil)null);
            // A null page size with offset 0 asks for the whole result in the current session sort
            // order rather than just the displayed page. The join chain 入庫→入庫予定→仕入先 is needed
            // because each row reads the supplier name through that path.
            List<棚入日別状態別入庫集計LVO> list = logic.Get棚入日別状態別入庫集計LVOList(SessionCVO, SessionSortInfo, null, 0, true, daoGen =>
            {
                daoGen.JoinName();
                daoGen.Join商品(false);
                daoGen.Join入庫(true).LeftOuterJoin入庫予定(false).LeftOuterJoin仕入先(false);
            });
            // An empty result produces a warning and no file.
            if (list.Count == 0)
            {
                MessageAjax.SetWarning("データがありません");
                return;
            }

            var fileRowData = new List<string[]>(); // ファイル出力データ
            // The titles must stay in the same order as the FileColumns values, because data cells
            // are placed by enum index.
            string[] fileColumnTitle = { "棚入日", "仕入先", "イレギュラー区分", "商品コード", "型番", "商品名", "状態", "数量", "備考" };
            fileRowData.Add(fileColumnTitle); // ファイルにタイトル行を出力

            //棚入日別状態別入庫集計LVOListをListにしたものをファイル出力用に変換
            int roopCount = 0;
            while (roopCount < list.Count)
            {
                棚入日別状態別入庫集計LVO vo = list[roopCount];
                // The array length is the FileColumns member count (nine), and each cell is
                // indexed by its enum value, so the CSV column order follows the enum and not the
                // order of these assignments.
                string[] outputData = new string[EnumUtil.Count(typeof(FileColumns))];
                outputData[(int)FileColumns.入庫_入庫予定_仕入先_仕入先名] = vo.入庫.入庫予定.仕入先.仕入先名;
                outputData[(int)FileColumns.入庫_イレギュラー区分Name_名称値1] = vo.入庫.イレギュラー区分Name.名称値1;
                outputData[(int)FileColumns.商品_商品コード] = vo.商品.商品コード;
                outputData[(int)FileColumns.商品_型番] = vo.商品.型番;
                outputData[(int)FileColumns.商品_商品名] = vo.商品.商品名;
                outputData[(int)FileColumns.状態Name_名称値1] = vo.状態Name.名称値1;
                outputData[(int)FileColumns.数量] = vo.数量.ToString();
                // The remarks cell merges the irregular reason and 備考. If the reason is null it
                // takes 備考, which may itself be null. If 備考 is null it takes the reason. If both
                // are set they are joined with no separator, e.g. "破損" and "再検品" become "破損再検品".
                if (vo.入庫.イレギュラー理由 == null)
                {
                    outputData[(int)FileColumns.入庫_イレギュラー理由] = vo.入庫.備考;
                }
                else if (vo.入庫.備考 == null)
                {
                    outputData[(int)FileColumns.入庫_イレギュラー理由] = vo.入庫.イレギュラー理由;
                }
                else
                {
                    outputData[(int)FileColumns.入庫_イレギュラー理由] = vo.入庫.イレギュラー理由.ToString() + vo.入庫.備考.ToString();
                }

                // The "/" in the format is replaced by the current culture's date separator.
                outputData[(int)FileColumns.棚入日] = vo.棚入日.ToString("yyyy/MM/dd");
                fileRowData.Add(outputData);

                roopCount++;
            }

            //CSVファイル作成
            byte[] bytes = null;
            // Writes all rows, title included, as delimited text in Shift_JIS into memory. The
            // file is then sent under a name that ends in a yyyyMMddHHmm timestamp.
            using (MemoryStream st = new MemoryStream())
            {
                DelimitedTextWriter writer = new DelimitedTextWriter(st) { Encoding = System.Text.Encoding.GetEncoding("Shift_JIS") };
                writer.Output(fileRowData);

                // Writing leaves the stream position at the end, so it is rewound before being
                // read into the byte array.
                st.Seek(0, SeekOrigin.Begin);
                bytes = StreamUtil.ToBytes(st);
            }

            //ダウンロード
            PageUtil.OutputFile(string.Format("入庫棚入{0}.csv", DateTime.Now.ToString("yyyyMMddHHmm")), bytes);
            
        }

        /// <summary>CoolButton.Click時の呼出し処理（戻る）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Returns to the search page, where the search condition is entered.
            new PageTransfer("入庫棚入Search.aspx").Redirect();
        }
        #endregion

        #region メソッド
        #region ページ処理

        /// <summary>
        /// 遷移後の初期表示処理。
        /// </summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void dgd入庫棚入List_Load(object sender, EventArgs e)
        {
            // Defaults are set only on the first load; postbacks rebuild the list from the event
            // handlers instead.
            if (IsPostBack)
            {
            }
            else
            {
                // The default sort is the 棚入日 column's SortExpression, descending, so the newest
                // put-away dates come first.
                if (SessionSortInfo == null)
                {
                    string defaultSortExp = dgd入庫棚入List.Columns[(int)Columns.棚入日].SortExpression;
                    SessionSortInfo = new SortInfo(defaultSortExp, SortOrderType.DESC);
                }
                // A fresh page state takes the size shown in the page-size control and starts at
                // index 0. An existing state pushes its stored size back into the control so the
                // selector matches the rows shown.
                if (SessionPageInfo == null)
                {
                    SessionPageInfo = new PageInfo(uctl入庫棚入PageSize.Value, 0);
                }
                else
                {
                    uctl入庫棚入PageSize.Value = SessionPageInfo.PageSize;
                }

                Create入庫棚入List();
            }
        }
        #endregion

        #region 一覧作成
        /// <summary>
        /// 一覧を作成する。
        /// </summary>
        private void Create入庫棚入List()
        {
            // A null DBUtil is passed, as in the download, so the Logic runs without a
            // caller-supplied connection.
            var loginUser = SessionLoginUser;
            DBUtil dbu = null;
            
            棚入日別状態別入庫集計Logic logic = new 棚入日別状態別入庫集計Logic(loginUser, dbu);

            // The total count uses the same search condition but joins only 商品 and 入庫. It feeds
            // both the count label and the grid's VirtualItemCount.
            int allCount = logic.Count(SessionCVO, true, daoGen => 
            {
                daoGen.Join商品(false);
                daoGen.Join入庫(true);
            });
            // With no rows, a warning is set and the user is sent back to the search page.
            if (allCount == 0)
            {
                MessageAjax.SetWarning("データがありません");
                new PageTransfer("入庫棚入Search.aspx").Redirect();
            }
            lbl入庫棚入AllCount.Text = allCount.ToString();

            // The offset is PageIndex * PageSize; for example, index 2 with size 50 skips 100 rows
            // and returns rows 101–150 in the session sort order.
            List<棚入日別状態別入庫集計LVO> list = logic.Get棚入日別状態別入庫集計LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize,
                                                      true, daoGen =>
                                                      {
                                                          daoGen.JoinName();
                                                          daoGen.Join商品(false);
                                                          daoGen.Join入庫(true).LeftOuterJoin入庫予定(false).LeftOuterJoin仕入先(false);
                                                      });
                                                      
        
            // Each LVO is flattened into a 棚入日別状態別入庫集計Data whose string properties the grid
            // columns bind to, with the date already formatted.
            var outputData = new List<棚入日別状態別入庫集計Data>();
            int roopCount = 0;
            while (roopCount < list.Count)
            {
                棚入日別状態別入庫集計LVO vo = list[roopCount];
                var viewData = new 棚入日別状態別入庫集計Data();
                viewData.棚入日 = vo.棚入日.ToString("yyyy/MM/dd");
                viewData.入庫_入庫予定_仕入先_仕入先名 = vo.入庫.入庫予定.仕入先.仕入先名;
                viewData.入庫_イレギュラー区分Name_名称値1 = vo.入庫.イレギュラー区分Name.名称値1;
                viewData.商品_商品コード =  vo.商品.商品コード;
                viewData.商品_型番 =  vo.商品.型番;
                viewData.商品_商品名 = vo.商品.商品名;
                viewData.状態Name_名称値1 = vo.状態Name.名称値1;
                viewData.数量 =  vo.数量.ToString();
                // Same merge of irregular reason and 備考 as the CSV export, so the screen and the
                // file show the same remarks text.
                if (vo.入庫.イレギュラー理由 == null)
                {
                    viewData.入庫_イレギュラー理由 = vo.入庫.備考;
                }
                else if(vo.入庫.備考 == null)
                {
                    viewData.入庫_イレギュラー理由 = vo.入庫.イレギュラー理由;
                }
                else
                {
                    viewData.入庫_イレギュラー理由 = vo.入庫.イレギュラー理由.ToString() + vo.入庫.備考.ToString();
                }

                outputData.Add(viewData);

                roopCount++;
            }

            // The page index and size come from session, and VirtualItemCount is the full count.
            // This lets the pager reflect every page while DataSource holds only the current
            // page's rows.
            dgd入庫棚入List.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgd入庫棚入List.PageSize = SessionPageInfo.PageSize;
            dgd入庫棚入List.VirtualItemCount = allCount;
            dgd入庫棚入List.DataSource = outputData;
            dgd入庫棚入List.DataBind();

        }
        #endregion

        #region その他のイベント処理
        /// <summary>
        /// ソート時の処理。
        /// </summary>
        /// <param name="source">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void dgd入庫棚入List_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // Changes the stored sort through NextOrder with the clicked column's expression, then
            // rebuilds. Paging state is left unchanged.
            SessionSortInfo.NextOrder(e.SortExpression);
            Create入庫棚入List();
        }

        /// <summary>
        /// 表示ページ変更時の処理。
        /// </summary>
        /// <param name="source">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void dgd入庫棚入List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Only the index is stored; the rebuild turns it into the new row offset.
            SessionPageInfo.PageIndex = e.NewPageIndex;
            Create入庫棚入List();
        }

        /// <summary>
        /// 表示行数変更時の処理。
        /// </summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void uctl入庫棚入PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is reset because the old page may not exist at the new size; for example,
            // page index 5 at 10 rows (rows 51–60) is past the end at 100 rows when there are 60
            // rows.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctl入庫棚入PageSize.Value;
            Create入庫棚入List();
        }

        /// <summary>
        /// DataGridのItemDataBound時の処理。
        /// </summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        protected void dgd入庫棚入List_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // ソート列のみ背景色を変更する
            PageUtil.SetDataGridSelectedCssClass(e, dgd入庫棚入List, SessionSortInfo);
        }


        #endregion
        #endregion
    }
}
