/*
 * Shows one page at a time of the suppliers that match search criteria held in session, in an
 * ASP.NET DataGrid. Sort order, page position and page size are also kept in session, so they
 * survive postbacks and returns from other screens. The grid's Load handler sets them up on first
 * display. Each sort, page or page-size event updates them and then calls Create仕入先List to query
 * and bind again. Create仕入先List counts the matches, keeps the page index within range, fetches
 * only that page's rows and copies them into a private row class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using CLogic = Fenroto.Logistics.Customer.Common.Logic;
using Drawing = System.Drawing;
using Fenroto.Common;

namespace Fenroto.Logistics.Customer.Web.Supplier
{
  /// <summary>
  /// 仕入先一覧画面クラス
  /// </summary>
  public partial class 仕入先List : BasePage
  {
    #region 定数
    /// <summary>ソート情報Sessionキー</summary>
    private static string SessionKey_SortInfo = String.Format("{0}:SortInfo", typeof(仕入先List).FullName);

    /// <summary>ページ情報Sessionキー</summary>
    private static string SessionKey_PageInfo = String.Format("{0}:PageInfo", typeof(仕入先List).FullName);

    /// <summary>検索条件Sessionキー</summary>
    private static readonly string SessionKey_CVO = String.Format("{0}:CVO", typeof(仕入先List).FullName);
    /// <summary>選択された仕入先Sessionキー</summary>
    private static readonly string SessionKey_仕入先VO = String.Format("{0}:仕入先VO", typeof(仕入先List).FullName);

    /// <summary>データグリット：列</summary>
    private enum Columns
    {
        /// <summary>仕入先コード</summary>
      仕入先_仕入先コード,
        /// <summary>仕入先名</summary>
      仕入先_仕入先名,
        /// <summary>電話番号</summary>
      仕入先_電話番号,
        
    }
    #endregion

    #region プロパティ
    /// <summary>ソート情報</summary>
    public static Fenroto.Common.Data.SortInfo SessionSortInfo
    {
      // Like the other session properties, this reads the current request's session, so it only
      // works during a request and returns null until a value is stored.
      get { return (Fenroto.Common.Data.SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
      set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
    }

    /// <summary>ページ情報プロパティ</summary>
    public static PageInfo SessionPageInfo
    {
      get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
      set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
    }

    /// <summary>検索条件プロパティ</summary>
    public static 仕入先CVO SessionCVO
    {
      get { return (仕入先CVO)HttpContext.Current.Session[SessionKey_CVO]; }
      set { HttpContext.Current.Session[SessionKey_CVO] = value; }
    }

    /// <summary>選択された仕入先プロパティ</summary>
    public static 仕入先VO Session仕入先VO
    {
      get { return (仕入先VO)HttpContext.Current.Session[SessionKey_仕入先VO]; }
      set { HttpContext.Current.Session[SessionKey_仕入先VO] = value; }
    }
    #endregion

    #region フォームの初期化
    /// <summary>
    /// フォームの初期化
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      // Scroll position is kept only on postbacks, so sorting, paging or changing the page size
      // leaves the user where they were.
      if (IsPostBack)
      {
        // 表示スクロール位置メンテナンスON
        this.MaintainScrollPositionOnPostBack = true;
      }
    }

    #endregion

    #region [登録]クリック
    /// <summary>
    /// [登録]クリック
    /// </summary>
    protected void clbtn登録_Click(object sender, System.EventArgs e)
    {
      Session仕入先VO = null;

      // Before redirecting, the register screen is told to return to this list, and any previously
      // selected supplier is cleared.
      仕入先Register.SessionReturnPath = "仕入先List.aspx";
      PageTransfer pt = new PageTransfer("仕入先Register.aspx");
      pt.Redirect();
    }
    #endregion

    #region [戻る]クリック
    /// <summary>
    /// [戻る]クリック
    /// </summary>
    protected void clbtn戻る_Click(object sender, System.EventArgs e)
    {
      PageTransfer pt = new PageTransfer("仕入先Search.aspx");
      pt.Redirect();
    }

    #endregion

    #region データグリッド（仕入先一覧）の初期化
    /// <summary>
    /// データグリッド（仕入先一覧）の初期化
    /// </summary>
    protected void dgd仕入先List_Load(object sender, System.EventArgs e)
    {
      // The grid is built only on first load; on postback the sort, page and page-size handlers
      // each call Create仕入先List themselves.
      if (IsPostBack)
      {
        return;
      }

      // If no sort is stored yet, the default is ascending on the supplier-code column's sort
      // expression; missing page info starts at page 0 with the control's current size.
      if (SessionSortInfo == null)
      {
        SessionSortInfo = new SortInfo(dgd仕入先List.Columns[(int)Columns.仕入先_仕入先コード].SortExpression, SortOrderType.Ascending);
      }
      if (SessionPageInfo == null)
      {
        SessionPageInfo = new PageInfo(uctl仕入先PageSize.Value, 0);
      }
      else
      {
        // When page info is already stored, the control is set to its size so the dropdown matches
        // the restored paging.
        uctl仕入先PageSize.Value = SessionPageInfo.PageSize;
      }

      Create仕入先List();
    }
    
    #endregion

    #region データグリッド（仕入先一覧）の作成
    /// <summary>
    /// データグリッド（仕入先一覧）の作成
    /// </summary>
    private void Create仕入先List()
    {
      var logic = new CLogic.仕入先Logic(SessionLoginUser, null);

      // The total uses the same session criteria as the page fetch below, so the count label and
      // the pager agree; no matches triggers a warning and a redirect to the search screen.
      int records = logic.Count(SessionCVO, false, null);

      // 対象データなし
      if (records == 0)
      {
        // エラーメッセージを設定
        MessageAjax.SetWarning("データがありません");

        // 検索画面へ遷移
        PageTransfer details = new PageTransfer("仕入先Search.aspx");
        details.Redirect();
      }



      this.lbl仕入先AllCount.Text = records.ToString();

      // 保存されたページ位置が最終ページを超える場合は最終ページに合わせる
      SessionPageInfo.KeepWithin(records);

      // 取得情報のVOを作成
      List<仕入先LVO> resultList = logic.Get仕入先LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, null);

      // View用仕入先情報リストの作成
      var 仕入先List = new List<仕入先Data>();
      // The fetch above passes the page size and the offset PageIndex*PageSize, so index 2 with
      // size 20 skips 40 rows and returns rows 41 to 60.
      for (int i = 0; i < resultList.Count; i++)
      {
        仕入先LVO 仕入先LVO = resultList[i];
        仕入先Data 仕入先Data = new 仕入先Data();

        // The ID has no entry in the Columns enum but is still carried on each row item.
        仕入先Data.仕入先_仕入先ID = 仕入先LVO.仕入先ID;
        仕入先Data.仕入先_仕入先コード = 仕入先LVO.仕入先コード;
        仕入先Data.仕入先_仕入先名 = 仕入先LVO.仕入先名;
        仕入先Data.仕入先_電話番号 = 仕入先LVO.電話番号;
        仕入先List.Add(仕入先Data);
      }

      // Viewにデータをバインド
      this.dgd仕入先List.CurrentPageIndex = SessionPageInfo.PageIndex;
      this.dgd仕入先List.PageSize = SessionPageInfo.PageSize;
      // VirtualItemCount gets the full total while DataSource holds only the current page, which
      // lets the DataGrid pager work out the page count from the total.
      this.dgd仕入先List.VirtualItemCount = records;
      this.dgd仕入先List.DataSource = 仕入先List;
      this.dgd仕入先List.DataBind();
    }

    /// <summary>
    /// 仕入先情報
    /// </summary>
    private class 仕入先Data
    {
      /// <summary>
      /// Holds one grid row as flat strings; the code, name and phone names match the Columns enum
      /// entries.
      /// </summary>
      public string 仕入先_仕入先ID { get; set; }
      public string 仕入先_仕入先コード { get; set; }
      public string 仕入先_仕入先名 { get; set; }
      public string 仕入先_電話番号 { get; set; }
      
     }

    #endregion

    #region データグリッド（仕入先一覧）のソート処理
    /// <summary>
    /// データグリッド（仕入先一覧）のソート処理
    /// </summary>
    protected void dgd仕入先List_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
    {
      // NextOrder receives the clicked column's expression and changes the stored sort in place;
      // the page index is left as it was.
      SessionSortInfo.NextOrder(e.SortExpression);

      // Viewにデータをバインド
      Create仕入先List();
    }
    #endregion

    #region データグリッド（仕入先一覧）のページ切り替え処理
    /// <summary>
    /// データグリッド（仕入先一覧）のページ切り替え
    /// </summary>
    protected void dgd仕入先List_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
    {
      // The requested index is stored as is, and Create仕入先List then brings it back within range if
      // the count has dropped.
      SessionPageInfo.PageIndex = e.NewPageIndex;

      // Viewにデータをバインド
      Create仕入先List();
    }

    #endregion

    #region ページサイズ切替え処理
    /// <summary>
    /// ページサイズ切替え処理
    /// </summary>
    protected void uctl仕入先PageSize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // ページ情報を1ページ目に変更
      SessionPageInfo.PageIndex = 0;
      // Paging restarts on the first page, because the old index counted pages of the previous
      // size.
      SessionPageInfo.PageSize = this.uctl仕入先PageSize.Value;

      Create仕入先List();
    }
    #endregion

    #region データグリットの文字色切替え
    /// <summary>
    /// データグリットの文字色切替え
    /// </summary>
    protected void dgd仕入先List_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
      // Row styling goes to PageUtil along with the current sort info.
      PageUtil.SetDataGridSelectedCssClass(e, this.dgd仕入先List, SessionSortInfo);
    }
    #endregion

    #region ItemCommand
    protected void dgd仕入先List_ItemCommand(object source, DataGridCommandEventArgs e)
    {
      // An ItemIndex of -1 means a header, footer or pager item, and those have no supplier to
      // open.
      if (e.Item.ItemIndex == -1) return;

      // 選択した行のデータを取得
      string 仕入先ID = (string)e.CommandArgument;
      // The selected supplier's ID travels to the modify screen through its session property, and
      // the stored supplier VO is cleared first.
      Session仕入先VO = null;
      仕入先Modify.Session仕入先ID = 仕入先ID;

      // 変更画面へ遷移
      PageTransfer details = new PageTransfer("仕入先Modify.aspx");
      details.Redirect();
    }
    #endregion

  }
}
