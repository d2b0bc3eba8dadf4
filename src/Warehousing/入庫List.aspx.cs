/*
 * Paged grid of 入庫 records matching the criteria in SessionCVO, plus a CSV download. SessionCVO,
 * SessionSortInfo and SessionPageInfo live in session under keys derived from this type's name.
 * dgd入庫List_Load seeds the sort and paging on the first request, and Create入庫List reads all three
 * to count, fetch one page and bind it. The sort, page and page-size handlers change the session
 * objects and call Create入庫List again, so the grid is rebuilt from the database each time. The
 * download reuses the same joins and criteria but builds Shift_JIS CSV rows instead of grid rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.IO.FileIO;
using Fenroto.Common.IO.Util;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.Warehousing
{
  public class 入庫List : BasePage
  {
    /// <summary>
    /// Each key is prefixed with this type's full name, so these entries do not clash with other
    /// pages' session data that use the same suffixes.
    /// </summary>
    private static readonly   string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(入庫List).FullName);
    private static readonly   string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(入庫List).FullName);
    private static readonly   string SessionKey_CVO      = string.Format("{0}:CVO"     , typeof(入庫List).FullName);

    /// <summary>
    /// Each property reads and writes HttpContext.Current.Session directly. Values therefore
    /// survive redirects within the session and stay null until they are first set.
    /// </summary>
    public   static SortInfo SessionSortInfo { get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; } set { HttpContext.Current.Session[SessionKey_SortInfo] = value; } }
    public   static PageInfo SessionPageInfo { get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; } set { HttpContext.Current.Session[SessionKey_PageInfo] = value; } }
    public   static  入庫CVO  SessionCVO      { get { return (   入庫CVO)HttpContext.Current.Session[SessionKey_CVO     ]; } set { HttpContext.Current.Session[SessionKey_CVO     ] = value; } }

      
    protected Fenroto.Common.Web.UI.Misc.PageSize uctl入庫PageSize;
	protected System.Web.UI.WebControls.Label lbl入庫AllCount;
	protected System.Web.UI.WebControls.Label lbl入庫CountUnit;
	protected System.Web.UI.WebControls.DataGrid dgd入庫List;
	protected Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;
	protected Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;

    protected void Page_Load(object sender, EventArgs e)
    {
      if (this.IsPostBack)
      {
        this.MaintainScrollPositionOnPostBack = true;
      }
      else
      {
      	PostBackControlIDList.Add(clbtnダウンロード.ID);
      }
    }

    /// <summary>
    /// Passes default instead of the grid's page size and offset, and true where Create入庫List
    /// passes false, with the same criteria, saved sort and join.
    /// </summary>
    protected void clbtnダウンロード_Click(object sender, EventArgs e)
    {
      入庫Logic baseLogic = new 入庫Logic(BasePage.SessionLoginUser, null);

      // Must match the delegate in Create入庫List, since both read the same nested properties:
      // 入庫予定.仕入先, 入庫明細.商品, 入庫明細.入庫予定明細 and the Name lookups.
      Base入庫Logic.Join join = delegate(入庫DAO 入庫DAO)
      {
        入庫明細DAO 入庫明細DAO = 入庫DAO.Join入庫明細();
        入庫明細DAO.Join商品();
        入庫明細DAO.LeftOuterJoin入庫予定明細();
        入庫DAO.LeftOuterJoin入庫予定().LeftOuterJoin仕入先();
        入庫DAO.JoinName();
      };

      List<入庫LVO> LVOList = baseLogic.Get入庫LVOList(SessionCVO, SessionSortInfo, default, default, true, join);

      // With no rows, only a warning is shown and no file is sent.
      if (LVOList.Count == 0)
      {
        MessageAjax.SetWarning("データがありません");
        return;
      }

      List<String[]> list = new List<String[]>();
      #region Name
      // Header texts are positional and line up one-to-one with FileColumns. The 備考 header heads
      // the combined イレギュラー理由 and 備考 value.
      String[] header = new String[]
      {
        "入庫検品日",
        "仕入先名",
        "イレギュラー区分",
        "入庫予定コード",
        "商品コード",
        "商品名",
        "状態",
        "予定数量",
        "実績数量",
        "備考",
        "ステータス",
      };
      #endregion
      list.Add(header);
      for (Int32 i = 0; i < LVOList.Count; i++)
      {
        入庫LVO LVO = LVOList[i];
        // Sized from EnumUtil.Count over FileColumns, whose 11 members match the 11 header texts.
        // A new column needs an enum member, a header text and an assignment together.
        String[] line = new String[EnumUtil.Count(typeof(FileColumns))];
        line[(Int32)FileColumns.入庫_入庫日                               ] =        LVO.入庫日                                  .ToString("yyyy/MM/dd");
        line[(Int32)FileColumns.入庫_仕入先_仕入先名                           ] =        LVO.入庫予定.仕入先.仕入先名                                          ;
        line[(Int32)FileColumns.入庫_イレギュラー区分Name_名称値1                      ] =        LVO.イレギュラー区分Name.名称値1                                        ;
        line[(Int32)FileColumns.入庫_入庫予定_入庫予定コード                       ] =        LVO.入庫予定.入庫予定コード                                        ;
        line[(Int32)FileColumns.入庫_入庫明細_商品_商品コード                      ] =        LVO.入庫明細.商品.商品コード                                       ;
        line[(Int32)FileColumns.入庫_入庫明細_商品_商品名                        ] =        LVO.入庫明細.商品.商品名                                         ;
        line[(Int32)FileColumns.入庫_入庫明細_状態Name_名称値1                       ] =        LVO.入庫明細.状態Name.名称値1                                        ;
        line[(Int32)FileColumns.入庫_入庫明細_入庫予定明細_予定数量                     ] =        LVO.入庫明細.入庫予定明細.予定数量               .ToString();
          line[(Int32)FileColumns.入庫_入庫明細_数量                             ] =        LVO.入庫明細.数量               .ToString();
        // If イレギュラー理由 equals a StringValue made from null, 備考 is used alone. Otherwise, if 備考
        // does, イレギュラー理由 is used alone. Otherwise the two are joined with no separator, e.g. "破損"
        // and "再検品" give "破損再検品".
        line[(Int32)FileColumns.入庫_イレギュラー理由                        ] = LVO.イレギュラー理由 == (StringValue)(String)null ? (String)LVO.備考 : LVO.備考 == (StringValue)(String)null ? (String)LVO.イレギュラー理由 : LVO.イレギュラー理由.ToString() + LVO.備考.ToString();
        line[(Int32)FileColumns.入庫_入庫明細_ステータスName_名称値1] =        LVO.入庫明細.ステータスName.名称値1                                    ;
        list.Add(line);
      }

      using (MemoryStream stream = new MemoryStream())
      {
        DelimitedTextWriter textWriter = new DelimitedTextWriter(stream);
        textWriter.Encoding = Encoding.GetEncoding("Shift_JIS");
        textWriter.Output(list);
        // Rewound before StreamUtil.ToBytes, because writing leaves the position at the end of the
        // stream.
        stream.Seek(0, SeekOrigin.Begin);
        Byte[] bytes = StreamUtil.ToBytes(stream);

        // The name carries the time only to the minute, so two downloads in the same minute get
        // the same file name.
        PageUtil.OutputFile("入庫" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv", bytes);
      }

    }

    protected void clbtn戻る_Click(object sender, EventArgs e)
    {
      PageTransfer pageTransfer = new PageTransfer("入庫Search.aspx");
      pageTransfer.Redirect();
    }

    /// <summary>
    /// On the first request, a missing sort defaults to the first grid column's sort expression,
    /// ascending. Missing paging starts at page 0 with the size shown in uctl入庫PageSize. Saved
    /// paging instead pushes its size back into the selector so it matches the rows shown.
    /// Postbacks do nothing here because each grid event handler calls Create入庫List itself.
    /// </summary>
    protected void dgd入庫List_Load(object sender, EventArgs e)
    {
      if (this.IsPostBack)
      {
      }
      else
      {
        if (SessionSortInfo == null)
        {
          SessionSortInfo = new SortInfo(dgd入庫List.Columns[0].SortExpression, SortOrderType.Ascending);
        }

        if (SessionPageInfo == null)
        {
          SessionPageInfo = new PageInfo(uctl入庫PageSize.Value, 0);
        }
        else
        {
          uctl入庫PageSize.Value = SessionPageInfo.PageSize;
        }

        Create入庫List();
      }
    }

    #region Name

    /// <summary>
    /// Display row bound to the grid, with every field preformatted as a string. 入庫_入庫明細_商品_型番 is
    /// filled here but has no CSV column.
    /// </summary>
    private class 入庫Data
    {
      public  String 入庫_入庫日                 { set; get; }
      public  String 入庫_入庫予定_仕入先_仕入先名       { set; get; }
      public  String 入庫_イレギュラー区分Name_名称値1    { set; get; }
      public  String 入庫_入庫予定_入庫予定コード       { set; get; }
      public  String 入庫_入庫明細_商品_商品コード      { set; get; }
      public  String 入庫_入庫明細_商品_商品名        { set; get; }
      public  String 入庫_入庫明細_状態Name_名称値1     { set; get; }
      public  String 入庫_入庫明細_数量             { set; get; }
      public  String 入庫_入庫明細_入庫予定明細_予定数量   { set; get; }
      public  String 入庫_イレギュラー理由          { set; get; }
      public  String 入庫_入庫明細_ステータスName_名称値1 { set; get; }
      public  String 入庫_入庫明細_商品_型番         { set; get; }
    }

    private enum  Columns
    {
      入庫_入庫日,
      入庫_仕入先_仕入先名,
      入庫_イレギュラー区分Name_名称値1,
      入庫_入庫予定_入庫予定コード,
      入庫_入庫明細_商品_商品コード,
      入庫_入庫明細_商品_商品名,
      入庫_入庫明細_状態Name_名称値1,
      入庫_入庫明細_入庫予定明細_予定数量,
      入庫_入庫明細_数量,
      入庫_イレギュラー理由,
      入庫_備考,
      入庫_入庫明細_ステータスName_名称値1,
    }

    /// <summary>
    /// Array positions of the CSV fields. The order must match the header array in
    /// clbtnダウンロード_Click.
    /// </summary>
    private enum FileColumns
    {
      入庫_入庫日,
      入庫_仕入先_仕入先名,
      入庫_イレギュラー区分Name_名称値1,
      入庫_入庫予定_入庫予定コード,
      入庫_入庫明細_商品_商品コード,
      入庫_入庫明細_商品_商品名,
      入庫_入庫明細_状態Name_名称値1,
      入庫_入庫明細_入庫予定明細_予定数量,
      入庫_入庫明細_数量,
      入庫_イレギュラー理由,
      入庫_入庫明細_ステータスName_名称値1,
    }

    #endregion

    /// <summary>
    /// Counts the matches, then fetches only the current page and binds it. With zero matches it
    /// sets a warning and redirects to 入庫Search.aspx.
    /// </summary>
    private void Create入庫List()
    {
      入庫Logic baseLogic = new 入庫Logic(BasePage.SessionLoginUser, null);

      Base入庫Logic.Join join = delegate(入庫DAO 入庫DAO)
      {
        入庫明細DAO 入庫明細DAO = 入庫DAO.Join入庫明細();
        入庫明細DAO.Join商品();
        入庫明細DAO.LeftOuterJoin入庫予定明細();
        入庫DAO.LeftOuterJoin入庫予定().LeftOuterJoin仕入先();
        入庫DAO.JoinName();
      };

      // Uses the same criteria and join as the page fetch, so the total in lbl入庫AllCount agrees
      // with the rows being paged.
      Int32 allCount = baseLogic.Count(SessionCVO, true, join);
      if (allCount == 0)
      {
        MessageAjax.SetWarning("データがありません");
        PageTransfer pageTransfer = new PageTransfer("入庫Search.aspx");
        pageTransfer.Redirect();
      }
      this.lbl入庫AllCount.Text = allCount.ToString();
        
      // The offset is PageIndex * PageSize, e.g. page index 2 with size 50 skips 100 rows and
      // reads rows 101 to 150.
      List<入庫LVO> VOList = baseLogic.Get入庫LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, join);

      List<入庫Data> dataList = new List<入庫Data>();

      for (Int32 i = 0; i < VOList.Count; i++)
      {
        入庫LVO VO = VOList[i];

        入庫Data data = new 入庫Data();

        data.入庫_入庫日                 =        VO.入庫日.ToString("yyyy/MM/dd");
        data.入庫_入庫予定_仕入先_仕入先名       =        VO.入庫予定.仕入先.仕入先名                 ;
        data.入庫_イレギュラー区分Name_名称値1    =        VO.イレギュラー区分Name.名称値1 ;
        data.入庫_入庫予定_入庫予定コード       =        VO.入庫予定.入庫予定コード   ;
        data.入庫_入庫明細_商品_商品コード      =        VO.入庫明細.商品.商品コード  ;
        data.入庫_入庫明細_商品_商品名        =        VO.入庫明細.商品.商品名    ;
        data.入庫_入庫明細_状態Name_名称値1     =        VO.入庫明細.状態Name.名称値1 ;
        data.入庫_入庫明細_入庫予定明細_予定数量   =        VO.入庫明細.入庫予定明細.予定数量.ToString();
        data.入庫_入庫明細_数量             =        VO.入庫明細.数量.ToString()  ;
        data.入庫_入庫明細_商品_型番         = (StringValue)VO.入庫明細.商品.型番               ;
        // Same merge of イレギュラー理由 and 備考 as the CSV rows.
        data.入庫_イレギュラー理由          = VO.イレギュラー理由 == (StringValue)(String)null ? (String)VO.備考 : VO.備考 == (StringValue)(String)null ? (String)VO.イレギュラー理由 : VO.イレギュラー理由.ToString() + VO.備考.ToString();
        data.入庫_入庫明細_ステータスName_名称値1 =        VO.入庫明細.ステータスName.名称値1;

        dataList.Add(data);
      }

      this.dgd入庫List.CurrentPageIndex = SessionPageInfo.PageIndex    ; // PageIndex
      this.dgd入庫List.PageSize         = SessionPageInfo.PageSize     ; // PageSize
      // With custom paging, the grid derives its page count from this total rather than from
      // dataList, e.g. 120 rows at size 50 give 3 pages.
      this.dgd入庫List.VirtualItemCount = allCount                 ; // AllRecordSize
      this.dgd入庫List.DataSource       = dataList                     ;
      this.dgd入庫List.DataBind()                                  ;
    }

    protected void dgd入庫List_SortCommand(object source, DataGridSortCommandEventArgs e)
    {
      // The clicked column's expression goes to the saved SortInfo through NextOrder. The page
      // index is left as it is.
      SessionSortInfo.NextOrder(e.SortExpression);
      
      Create入庫List();
    }

    protected void dgd入庫List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
    {
      // Only the index changes; the page size and sort stay as saved.
      SessionPageInfo.PageIndex = e.NewPageIndex;
      
      Create入庫List();
    }

    protected void uctl入庫PageSize_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Returns to the first page, since the old index may point past the last page under the new
      // size, e.g. index 5 at size 10 with 60 rows has no page at size 100.
      SessionPageInfo.PageIndex = 0;
      SessionPageInfo.PageSize  = uctl入庫PageSize.Value;
      Create入庫List();
    }

    protected void dgd入庫List_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
      // Called for each bound grid item with the saved sort info.
      PageUtil.SetDataGridSelectedCssClass(e, dgd入庫List, SessionSortInfo);
    }
  }
}
