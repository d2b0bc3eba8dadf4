/*
 * Search form for orders. On first load it fills the customer drop-down, or hides it when the list
 * is empty, and passes any criteria already in 注文List.SessionCVO to SetUpData to refill the form.
 * The search button validates the form and stores the CreateCVO result in 注文List's session slot
 * with paging and sorting cleared, then redirects to 注文List.aspx. The reset button blanks every
 * control. The register button redirects to 注文Register.aspx after recording this page as its
 * return path.
 */
using System;
using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Web.UI.Date;

namespace Fenroto.Logistics.Customer.Web.Order
{
  public partial class 注文Search : BasePage
  {
    protected System.Web.UI.WebControls.TextBox txt注文_注文コード;
	protected System.Web.UI.WebControls.TextBox txt注文_出荷_出荷伝票_伝票番号;
	protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_注文区分;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_注文日From;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_注文日To;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_配達指定日From;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_配達指定日To;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_出荷_出荷日From;
	protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_出荷_出荷日To;
	protected System.Web.UI.WebControls.TextBox txt注文_注文ユーザ_姓;
	protected System.Web.UI.WebControls.TextBox txt注文_注文ユーザ_名;
	protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_ステータス;
	protected System.Web.UI.WebControls.TextBox txt注文荷届先_荷届先名;
	protected System.Web.UI.WebControls.TextBox txt注文荷届先_電話番号;
	protected System.Web.UI.WebControls.TextBox txt注文荷届先_メールアドレス;
	/// <summary>
	/// Hidden by SetUpPage when the customer list is empty, and in that case ddl注文荷届先_得意先ID is
	/// never bound.
	/// </summary>
	protected System.Web.UI.WebControls.PlaceHolder plh注文荷届先_得意先;
	protected System.Web.UI.WebControls.DropDownList ddl注文荷届先_得意先ID;
	protected System.Web.UI.WebControls.TextBox txt注文依頼主_依頼主名;
	protected System.Web.UI.WebControls.TextBox txt注文依頼主_電話番号;
	protected System.Web.UI.WebControls.TextBox txt注文依頼主_メールアドレス;
	protected System.Web.UI.WebControls.TextBox txt注文_注文明細_商品_商品コード;
	protected System.Web.UI.WebControls.TextBox txt注文_注文明細_商品_商品名;
	protected System.Web.UI.WebControls.TextBox txt注文_注文明細_商品_型番;
	protected System.Web.UI.WebControls.TextBox txt注文_注文明細_商品_JANコード;
	protected System.Web.UI.WebControls.TextBox txt注文_注文明細_汎用1;
	protected Fenroto.Logistics.Common.Web.CoolButton clbtn検索;
	protected Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
	protected Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

    /// <summary>
    /// Setup runs only on the first request; postbacks keep the controls' own state and only keep
    /// the scroll position.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (this.IsPostBack)
      {
        this.MaintainScrollPositionOnPostBack = true;
      }
      else
      {
        SetUpPage();

        // Criteria saved by a previous search are written back into the controls, so the form
        // reopens with the same filter.
        if (注文List.SessionCVO != null)
        {
          SetUpData(注文List.SessionCVO);
        }
      }
    }

    protected void clbtn検索_Click(object sender, EventArgs e)
    {
      if (!Page.IsValid)
      {
        MessageAjax.SetError("エラーがあります");
        // Turned off for this response, so the page does not return to the previous scroll
        // position.
        MaintainScrollPositionOnPostBack = false;
        return;
      }

      // CreateCVO builds the criteria from the current control values. They reach the list page
      // through 注文List's session slot, not through the URL.
      注文List.SessionCVO      = CreateCVO();
      注文List.SessionPageInfo = null; // PageInfoは引き継がない
      注文List.SessionSortInfo = null; // SortInfoは引き継がない

      PageTransfer pageTransfer = new PageTransfer("注文List.aspx");
      pageTransfer.Redirect();
    }

    protected void clbtnリセット_Click(object sender, EventArgs e)
    {
      // Each control is blanked one by one, so a new search field needs its own line here or reset
      // will leave its value behind.
      this.txt注文_注文コード.Text                         = string.Empty;
      this.txt注文_出荷_出荷伝票_伝票番号.Text                 = string.Empty;
      this.txt注文_注文ユーザ_姓.Text                       = string.Empty;
      this.txt注文_注文ユーザ_名.Text                       = string.Empty;
      this.cdl注文_注文区分.Clear();
      this.mdx注文_注文日From.Value                       = null;
      this.mdx注文_注文日To.Value                         = null;
      this.mdx注文_配達指定日From.Value                     = null;
      this.mdx注文_配達指定日To.Value                       = null;
      this.mdx注文_出荷_出荷日From.Value                    = null;
      this.mdx注文_出荷_出荷日To.Value                      = null;
      this.cdl注文_ステータス.Clear();
      this.txt注文依頼主_依頼主名.Text                       = string.Empty;
      this.txt注文依頼主_電話番号.Text                       = string.Empty;
      this.txt注文依頼主_メールアドレス.Text                    = string.Empty;
      this.txt注文荷届先_荷届先名.Text                       = string.Empty;
      this.txt注文荷届先_電話番号.Text                       = string.Empty;
      this.txt注文荷届先_メールアドレス.Text                    = string.Empty;
      // An empty value selects the blank item that SetUpPage inserts at index 0.
      this.ddl注文荷届先_得意先ID.SelectedValue              = string.Empty;
      this.txt注文_注文明細_商品_商品コード.Text             = string.Empty;
      this.txt注文_注文明細_商品_商品名.Text                 = string.Empty;
      this.txt注文_注文明細_商品_型番.Text                   = string.Empty;
      this.txt注文_注文明細_商品_JANコード.Text              = string.Empty;
      this.txt注文_注文明細_汎用1.Text                      = string.Empty;
    }

    protected void clbtn登録_Click(object sender, EventArgs e)
    {
      // Cleared before the redirect, so 注文List.Session注文VO holds no order when 注文Register.aspx
      // runs.
      注文List.Session注文VO = null;

      // Set before the redirect so it is already in place when 注文Register.aspx loads.
      注文Register.SessionReturnPath = "注文Search.aspx";
      PageTransfer pageTransfer = new PageTransfer("注文Register.aspx");
      pageTransfer.Redirect();
    }
    
    /// <summary>
    /// Binds the customer drop-down to the 得意先LVO list fetched for BasePage.SessionLoginUser. An
    /// empty list hides the whole placeholder instead.
    /// </summary>
    private void SetUpPage()
    {
      // 得意先一覧取得
      List<得意先LVO> 得意先LVOList = new 得意先Logic(BasePage.SessionLoginUser, null).Get得意先LVOList(null, default, default, default, true, null);

      if(得意先LVOList.Count == 0)
      {
        // 0:非表示
        this.plh注文荷届先_得意先.Visible = false;
        return;
      }

      // DropDownList生成
      ddl注文荷届先_得意先ID.DataTextField = "得意先名";
      ddl注文荷届先_得意先ID.DataValueField = "得意先ID";
      ddl注文荷届先_得意先ID.DataSource = 得意先LVOList;
      ddl注文荷届先_得意先ID.DataBind();
      // The blank item is inserted after DataBind, because DataBind replaces the existing items.
      // It makes no customer the default choice and is the item that reset selects.
      ddl注文荷届先_得意先ID.Items.Insert(0, new System.Web.UI.WebControls.ListItem());
    }
  }
}
