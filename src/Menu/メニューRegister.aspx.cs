/*
 * Creates a new menu record from four text boxes and uses no session state of its own. First load
 * only calls the empty SetUpPage. Register checks the validators, builds the VO and passes it to
 * メニューLogic.Register. On a UserException it shows the message and stays; otherwise it sets an info
 * message and redirects to メニューList.aspx.
 */
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Menu
{
  /// <summary>メニューRegister Web</summary>
  public partial class メニューRegister : BasePage
  {
    /// <summary>Page_Load</summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
      // On postback the typed values must stay intact for the click handlers, so nothing is set up
      // again.
      if (IsPostBack)
      {
        MaintainScrollPositionOnPostBack = true;
      }
      else
      {
        SetUpPage();
      }
    }

    /// <summary>登録ボタン クリック処理</summary>
    protected void clbtn登録_Click(object sender, System.EventArgs e)
    {
      // Check
      if (!Page.IsValid)
      {
        MessageAjax.SetError("エラーがあります");
        // The next postback turns scroll restoration back on in Page_Load.
        MaintainScrollPositionOnPostBack = false;
        return;
      }
      // Register
      try
      {
        // Only UserException is turned into an on-page message; other exceptions propagate.
        new メニューLogic(SessionLoginUser).Register(CreateVO(), false);
      }
      catch (UserException ex)
      {
        MessageAjax.SetError(ex.Message);
        return;
      }
      MessageAjax.SetInfo("登録しました。");
      // JumpSearch
      new PageTransfer("メニューList.aspx").Redirect();
    }

    /// <summary>リセットボタン クリック処理</summary>
    protected void clbtnリセット_Click(object sender, System.EventArgs e)
    {
      // Clears the same four fields that CreateVO reads, so the two lists must be kept in step.
      txtメニュー_メニュー名.Text = string.Empty;
      txtメニュー_URL.Text = string.Empty;
      txtメニュー_アセンブリ名.Text = string.Empty;
      txtメニュー_備考.Text = string.Empty;
    }

    /// <summary>戻るボタン クリック処理</summary>
    protected void clbtn戻る_Click(object sender, System.EventArgs e)
    {
      new PageTransfer("メニューList.aspx").Redirect();
    }

    #region 部品 Setup 処理

    /// <summary>ページ Setup</summary>
    void SetUpPage()
    {
    }
    #endregion

    #region 部品 登録/修正/削除 処理

    ///<summary>VO作成</summary>
    メニューVO CreateVO()
    {
      // No key is set here; the new record's key is left to Register.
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
