/*
 * Adds 仕入先担当者VO entries to the 仕入先担当者List of 仕入先List.Session仕入先VO, a session object. Nothing is
 * persisted here; the previous page's button commits the list. SessionReturnPath must name
 * 仕入先Register.aspx or 仕入先Modify.aspx. Single and continuous registration share 登録. The single form
 * redirects back to the SupplierStaff jump target, while the continuous form clears the fields and
 * stays for the next entry.
 */
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Reflection;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Supplier
{
  /// <summary>仕入先担当者Register Web</summary>
  public partial class 仕入先担当者Register : BasePage
  {
    /// <summary>遷移元画面Session</summary>
    public static string SessionReturnPath
    {
      get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
      set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
    }
    /// <summary>遷移元画面SessionKey</summary>
    private readonly static string SessionKey_ReturnPath =
      string.Format("{0}:ReturnPath", typeof(仕入先担当者Register).FullName);

    /// <summary>Page_Load</summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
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
      // Only a successful add leads to the redirect; a validation failure keeps the page and its
      // message.
      bool success = 登録();
      if (!success) return;
      // OK -> Jump
      new PageTransfer(SessionReturnPath)
        .SetJumpTo("SupplierStaff")
        .Redirect();
    }

    /// <summary>連続登録ボタン クリック処理</summary>
    protected void clbtn連続登録_Click(object sender, System.EventArgs e)
    {
      // Clears the same seven fields as reset, but only after a successful add, so failed input
      // stays for correction.
      bool success = 登録();
      if (!success) return;
      // OK -> Reset
      txt仕入先担当者_仕入先担当者名.Text = string.Empty;
      txt仕入先担当者_仕入先担当者名カナ.Text = string.Empty;
      txt仕入先担当者_部署.Text = string.Empty;
      txt仕入先担当者_役職.Text = string.Empty;
      txt仕入先担当者_電話番号.Text = string.Empty;
      txt仕入先担当者_FAX番号.Text = string.Empty;
      txa仕入先担当者_備考.Text = string.Empty;
    }

    /// <summary>登録ボタン 処理本体</summary>
    private bool 登録()
    {
      // Check
      if (!Page.IsValid)
      {
        // Validation failure is reported through the false return, which both callers check before
        // doing anything else.
        MessageAjax.SetError("エラーがあります");
        MaintainScrollPositionOnPostBack = false;
        return false;
      }
      // Register
      var 仕入先VO = 仕入先List.Session仕入先VO;
      var vo = CreateVO();
      // Appends on every call, with no check for duplicates. For example, pressing 連続登録 twice with
      // the same name adds two entries.
      仕入先VO.仕入先担当者List.Add(vo);
      return true;
    }

    /// <summary>リセットボタン クリック処理</summary>
    protected void clbtnリセット_Click(object sender, System.EventArgs e)
    {
      txt仕入先担当者_仕入先担当者名.Text = string.Empty;
      txt仕入先担当者_仕入先担当者名カナ.Text = string.Empty;
      txt仕入先担当者_部署.Text = string.Empty;
      txt仕入先担当者_役職.Text = string.Empty;
      txt仕入先担当者_電話番号.Text = string.Empty;
      txt仕入先担当者_FAX番号.Text = string.Empty;
      txa仕入先担当者_備考.Text = string.Empty;
    }

    /// <summary>戻るボタン クリック処理</summary>
    protected void clbtn戻る_Click(object sender, System.EventArgs e)
    {
      // Returns without adding anything and jumps to the same target as a successful register.
      new PageTransfer(SessionReturnPath)
        .SetJumpTo("SupplierStaff")
        .Redirect();
    }

    #region 部品 Setup 処理

    /// <summary> 初期化部品 ページSetup</summary>
    void SetUpPage()
    {
      SetUpPage_lblMessage();
    }

    /// <summary> 初期化部品 ページSetup lblMessage</summary>
    void SetUpPage_lblMessage()
    {
      string operation;
      // A switch on a null string reaches default, so a missing return path throws on first load
      // rather than showing a blank label.
      switch (SessionReturnPath)
      {
        case "仕入先Register.aspx":
          operation = "登録";
          break;
        case "仕入先Modify.aspx":
          operation = "修正";
          break;
        default: throw new System.ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
      }
      lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", operation);
    }
    #endregion

    #region 部品 登録/修正/削除 処理

    ///<summary>VO作成</summary>
    仕入先担当者VO CreateVO()
    {
      // A fresh VO is built on each call, so each added list entry is a separate object; fields
      // not set here keep their defaults.
      仕入先担当者VO vo = new 仕入先担当者VO();
      vo.仕入先担当者名 = GeneratorUtil.ToStringValue(txt仕入先担当者_仕入先担当者名.Text);
      vo.仕入先担当者名カナ = GeneratorUtil.ToStringValue(txt仕入先担当者_仕入先担当者名カナ.Text);
      vo.部署 = GeneratorUtil.ToStringValue(txt仕入先担当者_部署.Text);
      vo.役職 = GeneratorUtil.ToStringValue(txt仕入先担当者_役職.Text);
      vo.電話番号 = GeneratorUtil.ToStringValue(txt仕入先担当者_電話番号.Text);
      vo.FAX番号 = GeneratorUtil.ToStringValue(txt仕入先担当者_FAX番号.Text);
      vo.備考 = GeneratorUtil.ToStringValue(txa仕入先担当者_備考.Text);
      return vo;
    }

    #endregion

  }
}
