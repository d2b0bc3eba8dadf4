/*
 * Lists the 受払 records that match the search conditions kept in session as a sortable, paged grid,
 * and offers the whole matching set as a Shift_JIS CSV download. The conditions (SessionCVO), sort
 * state and paging state are all read from the ASP.NET session, so they persist across postbacks
 * and later visits. On first load dgd受払List_Load seeds the missing sort and paging defaults and
 * builds the grid. The sort, page and page-size events change that session state in place and
 * rebuild through Create受払List. The download queries the same conditions and sort again, but
 * without paging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.IO;
using Fenroto.Common.IO.FileIO;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.InOut {
  public class 受払List : BasePage {
    #region ■Controls

    protected Fenroto.Common.Web.UI.Misc.PageSize uctl受払PageSize;
    protected System.Web.UI.WebControls.Label lbl受払AllCount;
    protected System.Web.UI.WebControls.Label lbl受払CountUnit;
    protected System.Web.UI.WebControls.DataGrid dgd受払List;
    protected CoolButton clbtnダウンロード;
    protected CoolButton clbtn戻る;

    #endregion

    #region ■SessionStatus

    public static SortInfo SessionSortInfo {
      get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
      set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
    }
    /// <summary>
    /// Each key is prefixed with this class's full name so it is kept apart from other pages'
    /// session entries; the getter returns null until dgd受払List_Load seeds it.
    /// </summary>
    private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(受払List).FullName);

    public static PageInfo SessionPageInfo {
      get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
      set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
    }
    private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(受払List).FullName);

    private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(受払List).FullName);
    public static 受払CVO SessionCVO {
      get { return (受払CVO)HttpContext.Current.Session[SessionKey_CVO]; }
      set { HttpContext.Current.Session[SessionKey_CVO] = value; }
    }

    #endregion

    #region ■Page

    protected void Page_Load(object sender, EventArgs e) {
      if (IsPostBack) {
        // ポストバック時の初期化処理

        // ポストバック時のスクロール座標復元
        MaintainScrollPositionOnPostBack = true;
      }
      else {
        // 初回ロード時の初期化処理

        // ダウンロードボタン押下時のビープ音禁止
        PostBackControlIDList.Add(clbtnダウンロード.ID);
      }
    }

    #endregion

    #region ■Control

    protected void clbtnダウンロード_Click(object sender, EventArgs e) {
      // LogicNewインスタンス
      受払Logic l = new 受払Logic(SessionLoginUser);

      // 該当データ受払
      List<受払LVO> arr受払LVO = l.Get受払LVOList(SessionCVO, SessionSortInfo, null, 0, true, w => {
        w.JoinName();
        w.Join商品();
      });
      // Returns with a warning, so no file is produced when nothing matches.
      if (arr受払LVO.Count == 0) {
        // 該当なしの旨を表示して終了
        MessageAjax.SetWarning("データがありません");
        return;
      }

      // CSV作成用文字列配列リスト
      List<string[]> list文字列配列 = new List<string[]>();

      // データ行
      for (int i = 0; i < arr受払LVO.Count; i++) {
        受払LVO l受払LVO = arr受払LVO[i];
        // Each row is sized by the FileColumns member count and indexed by its ordinals, so enum
        // order is CSV column order; a new member that is not assigned leaves its slot null.
        string[] arr文字列配列_データ行 = new string[EnumUtil.Count(typeof(FileColumns))];
        arr文字列配列_データ行[(int)FileColumns.受払_受払日] = l受払LVO.受払日.ToString("yyyy/MM/dd");
        // The raw 受払区分 value is written, whereas the grid shows 受払区分Name.名称値1.
        arr文字列配列_データ行[(int)FileColumns.受払_受払区分] = l受払LVO.受払区分;
        arr文字列配列_データ行[(int)FileColumns.受払_商品_商品コード] = l受払LVO.商品.商品コード;
        arr文字列配列_データ行[(int)FileColumns.受払_商品_型番] = l受払LVO.商品.型番;
        arr文字列配列_データ行[(int)FileColumns.受払_商品_商品名] = l受払LVO.商品.商品名;
        arr文字列配列_データ行[(int)FileColumns.受払_状態] = l受払LVO.状態;
        arr文字列配列_データ行[(int)FileColumns.受払_数量] = l受払LVO.数量.ToString();
        list文字列配列.Add(arr文字列配列_データ行);
      }

      // CSV作成
      string csv = null;
      // Only data rows are added above, so the CSV has no header line.
      using(MemoryStream ms = new MemoryStream()) {
        new DelimitedTextWriter(ms) { Encoding = Encoding.GetEncoding("Shift_JIS") }
          .Output(list文字列配列)
        ;
        // Rewinds after writing; without this ReadToEnd would start at the end and return an empty
        // string.
        ms.Seek(0, SeekOrigin.Begin);
        // Decodes with the same Shift_JIS encoding used for writing so the text round-trips
        // unchanged.
        using(StreamReader sr = new StreamReader(ms, Encoding.GetEncoding("Shift_JIS"))) {
          csv = sr.ReadToEnd();
        }
      }
      // The timestamp stops at minutes, so two downloads within the same minute get the same file
      // name.
      PageUtil.OutputFile(string.Format("受払{0}.csv", DateTime.Now.ToString("yyyyMMddHHmm")), csv);
    }
    /// <summary>
    /// csv用
    /// </summary>
    private enum FileColumns {
      /// <summary>
      /// Ordinal 0, the first CSV column.
      /// </summary>
      受払_受払日,
      受払_受払区分,
      受払_商品_商品コード,
      受払_商品_型番,
      受払_商品_商品名,
      受払_状態,
      受払_数量,
    }
    protected void clbtn戻る_Click(object sender, EventArgs e) {
      new PageTransfer("受払Search.aspx").Redirect();
    }

    /// <summary>
    /// The default sort uses the SortExpression of the grid column whose index is Columns.受払_受払日,
    /// so the Columns ordinals must line up with the grid's column order.
    /// </summary>
    protected void dgd受払List_Load(object sender, EventArgs e) {
      if (IsPostBack) {
        // ポストバック時の初期化処理
      }
      else {
        // 初回ロード時の初期化処理

        // セッション値が未設定であれば初期化
        if (SessionSortInfo == null) { SessionSortInfo = new SortInfo(dgd受払List.Columns[(int)Columns.受払_受払日].SortExpression, SortOrderType.ASC); }
        // New paging starts at index 0 with the dropdown's current size; existing paging instead
        // pushes its saved size back into the dropdown so the two agree.
        if (SessionPageInfo == null) { SessionPageInfo = new PageInfo(this.uctl受払PageSize.Value, 0); }
        else { this.uctl受払PageSize.Value = SessionPageInfo.PageSize; }

        // グリッド作成
        Create受払List();
      }
    }

    #endregion

    #region ■Method

    /// <summary>
    /// 受払リストの作成
    /// </summary>
    private void Create受払List() {
      // LogicNewインスタンス
      受払Logic l = new 受払Logic(SessionLoginUser);

      // データ件数取得 
      int count = l.Count(SessionCVO);
      // With no matches it warns and sends the user back to the search page.
      if (count == 0) {
        MessageAjax.SetWarning("データがありません");
        new PageTransfer("受払Search.aspx").Redirect();
      }
      // The total count feeds VirtualItemCount, while only the current page is fetched from offset
      // PageIndex*PageSize: index 2 with size 20 skips 40 rows.
      this.lbl受払AllCount.Text = count.ToString();

      // 該当データ取得
      List<受払LVO> arr = l.Get受払LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize
        , false, w => {
          w.JoinName();
          w.Join商品();
        });
  
      // 画面表示対象以外を以下で作成
      List<受払Data> list受払Data = new List<受払Data>();

      // Converts each record into a display row of preformatted strings for binding.
      for (int i = 0; i < arr.Count; i++) {
        受払LVO o = arr[i];
        受払Data d = new 受払Data() {
          受払_受払日 = o.受払日.ToString("yyyy/MM/dd"),
          受払_受払区分Name_名称値1 = o.受払区分Name.名称値1,
					
          受払_商品_商品コード = o.商品.商品コード,
					
          受払_商品_商品名 = o.商品.商品名,
          
          受払_状態 = o.状態,
          
          受払_数量 = o.数量.ToString(),
          		受払_商品_型番 = o.商品.型番,
					
        };
        list受払Data.Add(d);
      }

      // グリッド作成
      dgd受払List.CurrentPageIndex = SessionPageInfo.PageIndex;
      dgd受払List.PageSize = SessionPageInfo.PageSize;
      // Custom paging: DataSource holds one page, and VirtualItemCount lets the DataGrid draw a
      // pager for the full count.
      dgd受払List.VirtualItemCount = count;
      dgd受払List.DataSource = list受払Data;
      dgd受払List.DataBind();
    }
    /// <summary>
    /// フィールド表示用
    /// </summary>
    private class 受払Data {
      public  string 受払_受払区分Name_名称値1 { get; set; }
      public  string 受払_受払日 { get; set; }
      public  string 受払_商品_商品コード { get; set; }
      public  string 受払_商品_商品名 { get; set; }
      public  string 受払_状態 { get; set; }
      public  string 受払_数量 { get; set; }
      public  string 受払_商品_型番 { get; set; }
			
    }
    /// <summary>
    /// 画面表示用
    /// </summary>
    private enum Columns {
      受払_受払日,
      受払_受払区分,
      受払_商品_商品コード,
      受払_商品_型番,
      受払_商品_商品名,
      受払_状態,
      受払_数量,
    }
    #endregion

    #region ■DataGrid

    protected void dgd受払List_SortCommand(object source, DataGridSortCommandEventArgs e) {
      // Updates the session SortInfo in place and rebuilds; the current page index is kept.
      SessionSortInfo.NextOrder(e.SortExpression);
      Create受払List();
    }

    protected void dgd受払List_PageIndexChanged(object source, DataGridPageChangedEventArgs e) {
      // Stores the chosen page in session before the rebuild reads it.
      SessionPageInfo.PageIndex = e.NewPageIndex;
      Create受払List();
    }

    /// <summary>
    /// ページンプ×ズドロップダウンの選択時の動作
    /// </summary>
    protected void uctl受払PageSize_SelectedIndexChanged(object sender, EventArgs e) {
      // Resets to the first page because the old index may not exist under the new size: index 4
      // at size 10 with 45 rows becomes one page at size 50.
      SessionPageInfo.PageIndex = 0;
      SessionPageInfo.PageSize = this.uctl受払PageSize.Value;
      Create受払List();
    }

    protected void dgd受払List_ItemDataBound(object sender, DataGridItemEventArgs e) {
      // Per-row styling is delegated to PageUtil together with the current sort state.
      PageUtil.SetDataGridSelectedCssClass(e, dgd受払List, SessionSortInfo);
    }
    #endregion
		
	}
}
