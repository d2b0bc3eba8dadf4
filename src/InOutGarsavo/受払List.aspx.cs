/*
 * A list page for 受払 records that uses search criteria held in SessionCVO. It keeps its own sort
 * and paging state in session, under keys built from the class's full name. On first load, the
 * grid's Load handler seeds a default sort (受払日 descending) and paging, then Create受払List counts
 * the matches, fetches one page with the name and product joins, flattens the rows into 受払Data and
 * binds the grid. The sort, pager and page-size handlers change the session state and call
 * Create受払List again. The download button fetches every matching row with the same criteria and
 * sort and sends them as a Shift_JIS CSV.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

using Fenroto.Common.Data;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.IO;
using Fenroto.Common.Util;
using Fenroto.Common.Web;

namespace Fenroto.Logistics.Customer.Web.InOutGarsavo
{
    public partial class 受払List : BasePage
    {
        /// <summary>
        /// Each key is prefixed with this type's full name so its session entry stays separate from
        /// other pages' entries.
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(受払List).FullName);
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(受払List).FullName);
        private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(受払List).FullName);

        /// <summary>
        /// These static properties read HttpContext.Current.Session, so they work only during a
        /// request that has session state.
        /// </summary>
        public static SortInfo SessionSortInfo
        {
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        public static 受払CVO SessionCVO
        {
            get { return (受払CVO)HttpContext.Current.Session[SessionKey_CVO]; }
            set { HttpContext.Current.Session[SessionKey_CVO] = value; }
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;    //検索に進んで戻ってきた時スクロールしない
            }
            else
            {
                //就送DLのPostBack失敗防止
                this.PostBackControlIDList.Add(clbtnダウンロード.ID);
            }
        }
 

        #region クリック系
        //---------------------------------------------------------------------
        // ダウンロードボタンをクリックした時
        //---------------------------------------------------------------------
        protected void clbtnダウンロード_Click(object sender, EventArgs e)
        {
            // The page size is null and the offset 0 here, whereas Create受払List passes the session
            // page size and offset. The fifth argument is true here and false there. The join
            // delegate is the same in both.
            受払Logic 受払Logic = new 受払Logic(SessionLoginUser);
            //CSVでダウンロードします。ファイル名は 「受払20110826(日時).csv 」。
            //条件は検索時の条件と同じ
            List<受払LVO> 受払LVOList = 受払Logic.Get受払LVOList(
                SessionCVO,
                SessionSortInfo,
                null, //pageSize
                0,
                true,
                //joinオブジェクトで指定
                delegate(Fenroto.Logistics.Customer.Common.Orm.受払DAO 受払DAO)
                {
                    受払DAO.JoinName();
                    受払DAO.Join商品(false, null).Join商品JASC(false, null);
                }
            );

            if (受払LVOList.Count == 0)
            {
                //－該当なし
                MessageAjax.SetWarning("データがありません");
            }
            else
            {
                //データを入れるList
                List<string[]> records = new List<string[]>();
                //中身の作成
                for (int i = 0; i < 受払LVOList.Count; i++)
                {
                    //一個分
                    受払LVO vo = 受払LVOList[i];
                    //ファイルのColumnの振り分け
                    string[] record = new string[EnumUtil.Count(typeof(FileColumns))];
                    // Each record is sized by the FileColumns count, and each enum member indexes
                    // its column; adding a CSV column needs a new member and a matching
                    // assignment. The CSV writes the raw 受払区分 value, while the grid shows
                    // 受払区分Name.名称値1.
                    record[(int)FileColumns.受払_受払日] = vo.受払日.ToString("yyyy/MM/dd");
                    record[(int)FileColumns.受払_受払区分] = vo.受払区分;
                    record[(int)FileColumns.受払_商品_商品コード] = vo.商品.商品コード;
                    record[(int)FileColumns.受払_商品_型番] = vo.商品.型番;
                    record[(int)FileColumns.受払_商品_商品名] = vo.商品.商品名;
                    // Dereferences the product and its GARSAVO join directly; this depends on the
                    // join delegate above having loaded both for every row.
                    record[(int)FileColumns.受払_商品_商品JASC_副題名] = vo.商品.商品JASC.副題名;
                    records.Add(record);
                }
                //アップロードするCSVテキストの作成
                string uploadText = null;
                // The records are written into a memory buffer as Shift_JIS, then read back as
                // text with the same encoding. That text is sent under a file name stamped to the
                // minute.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    new Fenroto.Common.IO.FileIO.DelimitedTextWriter(memoryStream)
                    {
                        Encoding = Encoding.GetEncoding("Shift_JIS")
                    }.Output(records);
                    // Rewinding to the start lets the reader see the written bytes instead of
                    // starting from the position left after writing.
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    using (StreamReader streamReader = new StreamReader(memoryStream, Encoding.GetEncoding("Shift_JIS")))
                    {
                        uploadText = streamReader.ReadToEnd();
                    }
                }
                //ファイル名と中身を指定し、送る。
                PageUtil.OutputFile("受払" + System.DateTime.Now.ToString("yyyyMMddHHmm") + ".csv", uploadText);
            }
        }
        //---------------------------------------------------------------------
        // クリック、戻る、ボタンをクリックした時
        //---------------------------------------------------------------------
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Goes back to the search page; the stored criteria stay in session.
            PageTransfer page受払Search = new PageTransfer("受払Search.aspx");
            page受払Search.Redirect();
        }
        #endregion


        #region データグリッド系
        //---------------------------------------------------------------------
        // 
        //---------------------------------------------------------------------
        protected void dgd受払List_Load(object sender, EventArgs e)
        {
            // Initialisation and the first bind happen only on first load; the postback handlers
            // rebind the grid themselves.
            if (IsPostBack)
            {
            }
            else
            {
                // The default sort takes the SortExpression of the grid column at index
                // Columns.受払_受払日, so the Columns order must match the grid's column order.
                if(SessionSortInfo == null){
                    //初期化
                    SessionSortInfo = new SortInfo(dgd受払List.Columns[(int)Columns.受払_受払日].SortExpression , SortOrderType.Desc);
                }
                // A new PageInfo takes the size from the page-size control and starts at index 0.
                // Otherwise the control is set back to the size saved in session.
                if (SessionPageInfo == null)
                {
                    //初期化
                    SessionPageInfo = new PageInfo(uctl受払PageSize.Value, 0);
                }
                else
                {
                    //（再表示時）ページサイズがリセットされているのでSessionから取得
                    uctl受払PageSize.Value = SessionPageInfo.PageSize;
                }
                //グリッドにデータバインドする
                Create受払List();
            }
        }
        //---------------------------------------------------------------------
        // SessionのCVOを元にDataGridの中身を作る
        //---------------------------------------------------------------------
        private void Create受払List() 
        {
            受払Logic 受払Logic = new 受払Logic(SessionLoginUser);

            //件数を求める
            int 受払Count = 受払Logic.Count(SessionCVO);
            // With no matching rows, it warns and sends the user back to the search page.
            if (受払Count == 0)
            {
                //－該当なし
                MessageAjax.SetWarning("データがありません");
                PageTransfer page受払Search = new PageTransfer("受払Search.aspx");
                page受払Search.Redirect();
            }
            //全件数を表示する
            lbl受払AllCount.Text = 受払Count.ToString();

            // The offset is PageIndex × PageSize. For example, index 2 with size 20 skips 40 rows
            // and fetches the next 20.
            List<受払LVO> 受払LVOList = 受払Logic.Get受払LVOList(
                SessionCVO,
                SessionSortInfo,
                SessionPageInfo.PageSize,
                SessionPageInfo.PageIndex * SessionPageInfo.PageSize,
                false,
                //joinオブジェクトで指定
                delegate(受払DAO 受払DAO)
                {
                    受払DAO.JoinName();
                    受払DAO.Join商品(false, null).Join商品JASC(false, null);
                }
            );

            List<受払Data> 受払DataList = new List<受払Data>();

            //中身の作成
            for (int i = 0; i < 受払LVOList.Count; i++)
            {
                //一個分
                受払LVO vo = 受払LVOList[i];

                //ここで加工をする
                受払Data 受払Data = new 受払Data();
                // Grid rows hold preformatted strings. The date is formatted yyyy/MM/dd, and 受払区分
                // is shown through the name loaded by JoinName.
                受払Data.受払_受払日 = vo.受払日.ToString("yyyy/MM/dd");
                受払Data.受払_受払区分Name_名称値1 = vo.受払区分Name.名称値1;
                受払Data.受払_商品_商品コード = vo.商品.商品コード;
                受払Data.受払_商品_型番 = vo.商品.型番;
                受払Data.受払_商品_商品名 = vo.商品.商品名;
                受払Data.受払_商品_商品JASC_副題名 = vo.商品.商品JASC.副題名;

                受払DataList.Add(受払Data);
            }

            //Gridにつめる
            dgd受払List.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgd受払List.PageSize = SessionPageInfo.PageSize;
            dgd受払List.VirtualItemCount = 受払Count;
            dgd受払List.DataSource = 受払DataList;
            dgd受払List.DataBind();

        }
        /// <summary>
        /// A flat row of display strings bound to dgd受払List in place of the nested LVO.
        /// </summary>
        private class 受払Data
        {
            public string 受払_受払区分Name_名称値1 { get; set; }
            public string 受払_受払日 { get; set; }
            public string 受払_商品_商品コード { get; set; }
            public string 受払_商品_型番 { get; set; }
            public string 受払_商品_商品名 { get; set; }
            public string 受払_商品_商品JASC_副題名 { get; set; }
        }
        /// <summary>
        /// Indexes into dgd受払List.Columns. FileColumns is a separate enum that indexes CSV
        /// positions, even though the two have the same order.
        /// </summary>
        private enum Columns
        {
            受払_受払日, 
            受払_受払区分,
            受払_商品_商品コード,
            受払_商品_型番,
            受払_商品_商品名,
            受払_商品_商品JASC_副題名,
        }
        private enum FileColumns
        {
            受払_受払日,
            受払_受払区分,
            受払_商品_商品コード,
            受払_商品_型番,
            受払_商品_商品名,
            受払_商品_商品JASC_副題名,
        }
        //---------------------------------------------------------------------
        // ソートボタンを押した時の処理
        //---------------------------------------------------------------------
        protected void dgd受払List_SortCommand(Object source, DataGridSortCommandEventArgs e)
        {
            // The sort state in session is updated in place and the grid is rebound; the page
            // index is left unchanged.
            SessionSortInfo.NextOrder(e.SortExpression);

            //グリッドにデータバインドする
            Create受払List();
        }
        //---------------------------------------------------------------------
        // ページャーのボタンを押した時の処理
        //---------------------------------------------------------------------
        protected void dgd受払List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Only the page index changes; the criteria, sort and page size stay as they are.
            SessionPageInfo.PageIndex = e.NewPageIndex;

            Create受払List();
        }
        protected void uctl受払PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning to page 0 keeps the index in range for the new size. For example, index 4
            // at size 20 has no match once the size is 100 and only 95 rows exist.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctl受払PageSize.Value;

            Create受払List();
        }
        protected void dgd受払List_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            //ソート中のカラムの色をかえる
            PageUtil.SetDataGridSelectedCssClass(e, dgd受払List, SessionSortInfo);
        }
        #endregion

    }
}
