/*
 * Edits one menu record whose key is read from session state, so another page must set
 * SessionメニューID before sending the user here. On first load the record is fetched through
 * メニューLogic and copied into the labels and text boxes, and reset repeats that fetch. The modify
 * and delete handlers pass the same session key to メニューLogic. On a UserException they show its
 * message and stay on the page; on success they set an info message and redirect to メニューList.aspx.
 */
using System;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Menu
{
  /// <summary>メニューModify Web</summary>
  public partial class メニューModify : BasePage
  {
    /// <summary>検索条件Session</summary>
    public static string SessionメニューID
    {
      // The key includes this class's full type name, so other pages' session entries cannot
      // collide with it. The cast yields null if nothing was stored and throws if a non-string was
      // stored.
      get { return (string)System.Web.HttpContext.Current.Session[SessionKey_メニューID]; }
      set { System.Web.HttpContext.Current.Session[SessionKey_メニューID] = value; }
    }
    /// <summary>検索条件SessionKey</summary>
    private readonly static string SessionKey_メニューID =
      string.Format("{0}:メニューID", typeof(メニューModify).FullName);

    /// <summary>Page_Load</summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      // Postbacks skip the reload, so the user's typed edits survive into the click handlers;
      // reloading here would overwrite the posted text before the handlers read it.
      if (IsPostBack)
      {
        MaintainScrollPositionOnPostBack = true;
      }
      else
      {
        SetUpPage();
        SetUpLVO(new メニューLogic(SessionLoginUser).GetメニューLVO(SessionメニューID, true, null));
      }
    }

    /// <summary>修正ボタン クリック処理</summary>
    protected void clbtn修正_Click(object sender, System.EventArgs e)
    {
      // Check
      if (!Page.IsValid)
      {
        MessageAjax.SetError("エラーがあります");
        // Scroll restoration is turned off for the failing response only; the next Page_Load on
        // postback sets it back on.
        MaintainScrollPositionOnPostBack = false;
        return;
      }
      // Modify
      try
      {
        // The key comes from session, not from the VO, because CreateVO never sets メニューID. Only
        // UserException is caught; other exceptions propagate and skip the redirect.
        new メニューLogic(SessionLoginUser).ModifyByPK(CreateVO(), SessionメニューID, false);
      }
      catch (UserException ex)
      {
        MessageAjax.SetError(ex.Message);
        return;
      }
      MessageAjax.SetInfo("修正しました。");
      // JumpSearch
      new PageTransfer("メニューList.aspx").Redirect();
    }

    /// <summary>リセットボタン クリック処理</summary>
    protected void clbtnリセット_Click(object sender, System.EventArgs e)
    {
      // Re-reads the stored record, discarding any unsaved edits in the text boxes.
      SetUpLVO(new メニューLogic(SessionLoginUser).GetメニューLVO(SessionメニューID, true, null));
    }

    /// <summary>削除ボタン クリック処理</summary>
    protected void clbtn削除_Click(object sender, System.EventArgs e)
    {
      // Delete
      try
      {
        // Unlike modify, delete does not check Page.IsValid, so it still runs when required fields
        // are empty.
        new メニューLogic(SessionLoginUser).DeleteByPK(SessionメニューID, null, false);
      }
      catch (UserException ex)
      {
        MessageAjax.SetError(ex.Message);
        return;
      }
      MessageAjax.SetInfo("削除しました。");
      // JumpList
      new PageTransfer("メニューList.aspx").Redirect();
    }

    /// <summary>戻るボタン クリック処理</summary>
    protected void clbtn戻る_Click(object sender, System.EventArgs e)
    {
      new PageTransfer("メニューList.aspx").Redirect();
    }

    #region 部品 Setup 処理

    /// <summary> 初期化部品 ページSetup</summary>
    void SetUpPage()
    {
    }
    #endregion

    #region 部品 登録/修正/削除 処理

    /// <summary>DataをSetUpする</summary>
    /// <param name="メニューLVO">メニューLVO</param>
    void SetUpLVO(メニューLVO メニューLVO)
    {
      this.lblメニュー_メニューID.Text = メニューLVO.メニューID;
      this.txtメニュー_メニュー名.Text = メニューLVO.メニュー名;
      this.txtメニュー_URL.Text = メニューLVO.URL;
      this.txtメニュー_アセンブリ名.Text = メニューLVO.アセンブリ名;
      this.txtメニュー_備考.Text = メニューLVO.備考;
      // Seconds are dropped. The "/" in a custom format is the current culture's date separator,
      // so the output can vary by culture.
      this.lblメニュー_更新日.Text = メニューLVO.更新日.ToString("yyyy/MM/dd HH:mm");
    }

    ///<summary>VO作成</summary>
    メニューVO CreateVO()
    {
      // Only four fields are filled; the key and 更新日 are left at their defaults.
      メニューVO vo = new メニューVO();
      vo.メニュー名 = GeneratorUtil.ToStringValue(txtメニュー_メニュー名.Text);
      vo.URL = GeneratorUtil.ToStringValue(txtメニュー_URL.Text);
      vo.アセンブリ名 = GeneratorUtil.ToStringValue(txtメニュー_アセンブリ名.Text);
      vo.備考 = GeneratorUtil.ToStringValue(txtメニュー_備考.Text);
      return vo;
    }
    #endregion
  }
}
