/*
 * Edits one 名称VO inside 名称種別List.Session名称種別VO.名称List, which is held in session memory. Nothing is
 * saved to a store from this page; the caller's own button commits the change. Two session values
 * drive it: SessionItemIndex selects the list item, and SessionReturnPath must be
 * 名称種別Register.aspx or 名称種別Modify.aspx. Modify writes the item back, delete removes it, and both
 * redirect to the return path.
 */
using System;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Name
{
  /// <summary>名称Modify Web</summary>
  public partial class 名称Modify : BasePage
  {
    /// <summary>遷移元画面Session</summary>
    public static string SessionReturnPath
    {
      get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
      set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
    }
    /// <summary>遷移元画面SessionKey</summary>
    private readonly static string SessionKey_ReturnPath =
      string.Format("{0}:ReturnPath", typeof(名称Modify).FullName);
    /// <summary>Item添字Session</summary>
    public static int SessionItemIndex
    {
      // Unboxing to int throws when no index was stored, unlike the string properties, which
      // return null.
      get { return (int)System.Web.HttpContext.Current.Session[SessionKey_ItemIndex]; }
      set { System.Web.HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
    }
    /// <summary>Item添字SessionKey</summary>
    private readonly static string SessionKey_ItemIndex =
      string.Format("{0}:ItemIndex", typeof(名称Modify).FullName);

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
        // SessionItemIndex must point at an existing item of 名称List, or this load fails.
        SetUpData(名称種別List.Session名称種別VO.名称List[SessionItemIndex]);
      }
    }

    /// <summary>修正ボタン クリック処理</summary>
    protected void clbtn修正_Click(object sender, System.EventArgs e)
    {
      // Check
      if (!Page.IsValid)
      {
        MessageAjax.SetError("エラーがあります");
        MaintainScrollPositionOnPostBack = false;
        return;
      }
      // Modify
      名称種別List.Session名称種別VO.名称List[SessionItemIndex] = CreateVO();
      // Redirect
      new PageTransfer(SessionReturnPath).Redirect();
    }

    /// <summary>リセットボタン クリック処理</summary>
    protected void clbtnリセット_Click(object sender, System.EventArgs e)
    {
      // This works because the list item is only changed when CreateVO runs during modify.
      SetUpData(名称種別List.Session名称種別VO.名称List[SessionItemIndex]);
    }

    /// <summary>削除ボタン クリック処理</summary>
    protected void clbtn削除_Click(object sender, System.EventArgs e)
    {
      // Delete
      名称種別List.Session名称種別VO.名称List.RemoveAt(SessionItemIndex);
      // Redirect
      new PageTransfer(SessionReturnPath).Redirect();
    }

    /// <summary>戻るボタン クリック処理</summary>
    protected void clbtn戻る_Click(object sender, System.EventArgs e)
    {
      // Leaves the list item untouched.
      new PageTransfer(SessionReturnPath).Redirect();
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
      // A switch on a null string reaches default, so a missing return path throws on first load.
      // For example, "名称種別Modify.aspx" selects "修正".
      switch (SessionReturnPath)
      {
        case "名称種別Register.aspx":
          operation = "登録";
          break;
        case "名称種別Modify.aspx":
          operation = "修正";
          break;
        default: throw new System.ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
      }
      // The label wording depends on the operation chosen above.
      lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", operation);
    }
    #endregion

    #region 部品 登録/修正/削除 処理

    /// <summary>DataをSetUpする</summary>
    /// <param name="名称VO">名称VO</param>
    void SetUpData(名称VO 名称VO)
    {
      this.lbl名称_名称コード.Text = 名称VO.名称コード;
      this.txt名称_名称値1.Text = 名称VO.名称値1;
      this.txt名称_名称値2.Text = 名称VO.名称値2;
      this.txt名称_名称値3.Text = 名称VO.名称値3;
      // 表示順 is shown as plain integer text, which CreateVO parses back with ToIntValue.
      this.txt名称_表示順.Text = 名称VO.表示順.ToString();
      this.crbl名称_初期表示.SelectedValue = 名称VO.初期表示;
      this.crbl名称_表示.SelectedValue = 名称VO.表示;
    }

    ///<summary>VO作成</summary>
    名称VO CreateVO()
    {
      // Mutates the existing list item in place rather than a copy. 名称コード and any unlisted fields
      // keep their stored values, and the assignment in clbtn修正_Click stores the same instance
      // back.
      var vo = 名称種別List.Session名称種別VO.名称List[SessionItemIndex];
      vo.名称値1 = GeneratorUtil.ToStringValue(this.txt名称_名称値1.Text);
      vo.名称値2 = GeneratorUtil.ToStringValue(this.txt名称_名称値2.Text);
      vo.名称値3 = GeneratorUtil.ToStringValue(this.txt名称_名称値3.Text);
      // Parsing relies on Page.IsValid having passed the required and compare validators on 表示順.
      vo.表示順 = GeneratorUtil.ToIntValue(this.txt名称_表示順.Text);
      vo.初期表示 = GeneratorUtil.ToStringValue(this.crbl名称_初期表示.SelectedValue);
      vo.表示 = GeneratorUtil.ToStringValue(this.crbl名称_表示.SelectedValue);
      // Copies the selected items' display text into the Name sub-objects so they match the new
      // codes; a null 初期表示Name or 表示Name would throw NullReferenceException here.
      vo.初期表示Name.名称値1 = this.crbl名称_初期表示.SelectedText;
      vo.表示Name.名称値1 = this.crbl名称_表示.SelectedText;
      return vo;
    }
    #endregion
  }
}
