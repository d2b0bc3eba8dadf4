/*
 * Backs a product registration form whose draft product object lives in the session, in
 * 商品List.Session商品VO, so it survives trips to related child pages. The first request creates a
 * blank draft or refills the form from an existing one, and binds the supplier and category lists
 * and the three child grids for keywords, sets and images. Every navigation button and grid row
 * command first copies the form into the draft with CreateVO, then records this page as the return
 * path and redirects. On that return, Page_Load calls SetUpData to put the draft back into the
 * form. The register button checks the JAN code for duplicates, saves through 商品Logic, clears the
 * draft and goes back to the list page.
 */
using System.Web;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Data.Generator;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Constant;


namespace Fenroto.Logistics.Customer.Web.Item
{
    public partial class 商品Register : BasePage
    {
        /// <summary>
        /// Session key built from the type's full name, so it cannot clash with the same-shaped
        /// ReturnPath keys of other pages; here it is
        /// "Fenroto.Logistics.Customer.Web.Item.商品Register:ReturnPath".
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品Register).FullName);

        /// <summary>
        /// Page that the back button returns to; set by whichever page links here, and read in
        /// clbtn戻る_Click.
        /// </summary>
        public static string SessionReturnPath
        {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        /// <summary>
        /// Setup runs only on the first request, because view state keeps control values and bound
        /// lists across postbacks. The page's Load runs before the grids' Load events, so the draft
        /// created here already exists when Create関連商品キーワードList and the other grid builders read
        /// it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Keeps the scroll position while the user toggles options that show or hide
                // panels; clbtn登録_Click turns this off on a validation error.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                // Must come before SetUpData, because SetUpData selects supplier and category
                // values that only exist once these dropdowns are bound.
                this.SetUpPage();

                // A null draft means a fresh registration. A non-null draft means the user is
                // coming back from a child page, which this page only reaches after CreateVO saved
                // the form.
                if (商品List.Session商品VO == null)
                {
                    商品List.Session商品VO = new 商品VO();
                    // Both quantity fields start at 1; clbtnリセット_Click puts back the same
                    // defaults.
                    this.txt商品_入数.Text = "1";
                    this.txt商品_出荷単位数.Text = "1";
                }
                else
                {
                    this.SetUpData(商品List.Session商品VO);
                }
            }
        }

        /// <summary>
        /// Stock management gates seven dependent options. Choosing anything other than "する" forces
        /// each of them to "しない" and locks it, so no stale "する" stays behind once stock is off.
        /// 割れ物, the two print options and 単価管理 are left untouched either way.
        /// </summary>
        protected void crl商品_在庫管理_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.crl商品_在庫管理.SelectedValue == "する")
            {
                this.crl商品_ロット管理.Enabled = true;
                this.crl商品_有効期限管理.Enabled = true;
                this.crl商品_状態管理.Enabled = true;
                this.crl商品_シリアル管理.Enabled = true;
                this.crl商品_ラベル出力.Enabled = true;
                this.crl商品_セット管理.Enabled = true;
                this.crl商品_発注点管理.Enabled = true;
            }
            else
            {
                // Forcing these to "しない" also matters at render time: the PreRender handlers for
                // 発注点管理 and セット管理 then hide the reorder and set panels.
                this.crl商品_ロット管理.SelectedValue = "しない";
                this.crl商品_ロット管理.Enabled = false;
                this.crl商品_有効期限管理.SelectedValue = "しない";
                this.crl商品_有効期限管理.Enabled = false;
                this.crl商品_状態管理.SelectedValue = "しない";
                this.crl商品_状態管理.Enabled = false;
                this.crl商品_シリアル管理.SelectedValue = "しない";
                this.crl商品_シリアル管理.Enabled = false;
                this.crl商品_ラベル出力.SelectedValue = "しない";
                this.crl商品_ラベル出力.Enabled = false;
                this.crl商品_発注点管理.SelectedValue = "しない";
                this.crl商品_発注点管理.Enabled = false;
                this.crl商品_セット管理.SelectedValue = "しない";
                this.crl商品_セット管理.Enabled = false;
            }
        }

        /// <summary>
        /// Each of the three child-register buttons follows the same order: stop on invalid input,
        /// save the form into the draft so nothing typed is lost, point the child page back here,
        /// then redirect.
        /// </summary>
        protected void clbtn関連商品キーワード登録_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                return;
            }

            this.CreateVO();

            関連商品キーワードRegister.SessionReturnPath = "商品Register.aspx";
            new PageTransfer("関連商品キーワードRegister.aspx").Redirect();
        }

        protected void clbtn商品セット登録_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                return;
            }

            this.CreateVO();

            商品セットRegister.SessionReturnPath = "商品Register.aspx";
            new PageTransfer("商品セットRegister.aspx").Redirect();
        }

        protected void clbtn商品画像登録_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                return;
            }

            this.CreateVO();

            商品画像Register.SessionReturnPath = "商品Register.aspx";
            new PageTransfer("商品画像Register.aspx").Redirect();
        }

        /// <summary>
        /// Order matters: validation, then the JAN duplicate check, then the save. Only when the
        /// save succeeds is the draft cleared and the list page shown; on any error the draft stays
        /// and the form is kept.
        /// </summary>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                // Scroll position is turned off here so the page returns to the top, where the
                // error message is shown.
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try
            {
                // CreateVO is called here and again for the save. Both calls fill and return the
                // same session object, so the two see the same values.
                CheckJANコード(CreateVO());
            }
            catch (System.Exception ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            try
            {
                // Only UserException is caught from the save; any other exception leaves this
                // handler without clearing the draft.
                new Fenroto.Logistics.Customer.Common.Logic.商品Logic(BasePage.SessionLoginUser).Register(this.CreateVO(), true);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            
            MessageAjax.SetInfo("登録しました。");
            // Clearing the draft makes the next visit to this page start from a blank product
            // instead of the one just saved.
            商品List.Session商品VO = null;
            new PageTransfer("商品List.aspx").Redirect();
        }

        /// <summary>
        /// Resets only the form controls. The draft in the session and its keyword, set and image
        /// lists are not changed until the next CreateVO. The quantity fields go back to the
        /// first-load default of 1, not to empty.
        /// </summary>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            this.txt商品_商品コード.Text = string.Empty;
            this.txt商品_商品名.Text = string.Empty;
            this.txt商品_商品名カナ.Text = string.Empty;
            // An empty value selects the blank first item that the dropdown setup inserts.
            this.ddl商品_仕入先ID.SelectedValue = string.Empty;
            this.txt商品_型番.Text = string.Empty;
            this.txt商品_JANコード.Text = string.Empty;
            this.ddl商品_カテゴリID.SelectedValue = string.Empty;
            this.txt商品_色.Text = string.Empty;
            this.txt商品_サイズ.Text = string.Empty;
            this.crl商品_割れ物.Clear();
            this.crl商品_在庫管理.Clear();
            this.crl商品_ロット管理.Clear();
            this.crl商品_有効期限管理.Clear();
            this.crl商品_状態管理.Clear();
            this.crl商品_シリアル管理.Clear();
            this.crl商品_ラベル出力.Clear();
            this.crl商品_ピッキングリスト印字.Clear();
            this.crl商品_納品書印字.Clear();
            this.txa商品_備考.Text = string.Empty;
            this.cdl商品_入庫単位.Clear();
            this.txt商品_入数.Text = "1";
            this.cdl商品_出荷単位.Clear();
            this.txt商品_出荷単位数.Text = "1";
            this.crl商品_単価管理.Clear();
            this.crl商品_発注点管理.Clear();
            this.crl商品_セット管理.Clear();
            this.txt商品単価_仕入単価.Text = string.Empty;
            this.txt商品単価_販売単価.Text = string.Empty;
            this.cdl商品単価_税区分.Clear();
            this.txt商品単価_消費税.Text = string.Empty;
            this.txt商品発注点_発注点.Text = string.Empty;
            this.txt商品発注点_発注数.Text = string.Empty;
            this.txt商品発注点_発注ロット.Text = string.Empty;
            this.cdl商品発注点_発注単位.Clear();
        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).Redirect();
        }

        /// <summary>
        /// Runs only on the first request. Each helper may hide its own placeholder instead of
        /// binding.
        /// </summary>
        private void SetUpPage()
        {
            this.SetUpPage_txt商品_商品コード();
            this.SetUpPage_ddl商品_仕入先();
            this.SetUpPage_ddl商品_カテゴリ();
        }

        private void SetUpPage_txt商品_商品コード()
        {
            // When the system setting 顧客商品コード管理 has 設定値1 equal to "0", the product-code input is
            // hidden; the text box still exists, and CreateVO still reads it.
            if (システム設定Factory.GetInstance().顧客商品コード管理.設定値1 == "0")
            {
                this.plh商品_商品コード.Visible = false;
            }
        }

        private void SetUpPage_ddl商品_仕入先()
        {
            // Suppliers are sorted by 仕入先名. With none at all, the whole supplier row is hidden and
            // the dropdown is left unbound.
            var LVOList = new 仕入先Logic(BasePage.SessionLoginUser).Get仕入先LVOList(null, new SortInfo("仕入先.仕入先名"), null, 0, true, null);
            if (LVOList.Count == 0)
            {
                this.plh商品_仕入先ID.Visible = false;
                return;
            }

            this.ddl商品_仕入先ID.DataTextField = "仕入先名";
            this.ddl商品_仕入先ID.DataValueField = "仕入先ID";
            this.ddl商品_仕入先ID.DataSource = LVOList;
            this.ddl商品_仕入先ID.DataBind();
            // A blank item at index 0 makes "no supplier" selectable and gives the empty
            // SelectedValue that reset and CreateVO handle.
            this.ddl商品_仕入先ID.Items.Insert(0, new ListItem());
        }

        private void SetUpPage_ddl商品_カテゴリ()
        {
            // Categories are sorted by 表示順; the empty case and the blank first item work as for
            // suppliers.
            var LVOList = new カテゴリLogic(BasePage.SessionLoginUser).GetカテゴリLVOList(null, new SortInfo("カテゴリ.表示順"), null, 0, true, null);
            if (LVOList.Count == 0)
            {
                this.plh商品_カテゴリID.Visible = false;
                return;
            }

            this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
            this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
            this.ddl商品_カテゴリID.DataSource = LVOList;
            this.ddl商品_カテゴリID.DataBind();
            this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());
        }

        /// <summary>
        /// Reverse of CreateVO: copies each draft field into its control, and turns numbers into
        /// text with ToString. The price and reorder fields are read through 商品単価 and 商品発注点 on the
        /// draft.
        /// </summary>
        private void SetUpData(商品VO 商品VO)
        {
            this.txt商品_商品コード.Text = 商品VO.商品コード;
            this.txt商品_商品名.Text = 商品VO.商品名;
            this.txt商品_商品名カナ.Text = 商品VO.商品名カナ;
            this.ddl商品_仕入先ID.SelectedValue = 商品VO.仕入先ID;
            this.txt商品_型番.Text = 商品VO.型番;
            this.txt商品_JANコード.Text = 商品VO.JANコード;
            this.ddl商品_カテゴリID.SelectedValue = 商品VO.カテゴリID;
            this.txt商品_色.Text = 商品VO.色;
            this.txt商品_サイズ.Text = 商品VO.サイズ;
            this.crl商品_割れ物.SelectedValue = 商品VO.割れ物;
            this.crl商品_在庫管理.SelectedValue = 商品VO.在庫管理;
            this.crl商品_ロット管理.SelectedValue = 商品VO.ロット管理;
            this.crl商品_有効期限管理.SelectedValue = 商品VO.有効期限管理;
            this.crl商品_状態管理.SelectedValue = 商品VO.状態管理;
            this.crl商品_シリアル管理.SelectedValue = 商品VO.シリアル管理;
            this.crl商品_ラベル出力.SelectedValue = 商品VO.ラベル出力;
            this.crl商品_ピッキングリスト印字.SelectedValue = 商品VO.ピッキングリスト印字;
            this.crl商品_納品書印字.SelectedValue = 商品VO.納品書印字;
            this.txa商品_備考.Text = 商品VO.備考;
            this.cdl商品_入庫単位.SelectedValue = 商品VO.入庫単位;
            this.txt商品_入数.Text = 商品VO.入数.ToString();
            this.cdl商品_出荷単位.SelectedValue = 商品VO.出荷単位;
            this.txt商品_出荷単位数.Text = 商品VO.出荷単位数.ToString();
            this.crl商品_単価管理.SelectedValue = 商品VO.単価管理;
            this.crl商品_発注点管理.SelectedValue = 商品VO.発注点管理;
            this.crl商品_セット管理.SelectedValue = 商品VO.セット管理;
            this.txt商品単価_仕入単価.Text = 商品VO.商品単価.仕入単価.ToString();
            this.txt商品単価_販売単価.Text = 商品VO.商品単価.販売単価.ToString();
            this.cdl商品単価_税区分.SelectedValue = 商品VO.商品単価.税区分;
            this.txt商品単価_消費税.Text = 商品VO.商品単価.消費税.ToString();
            this.txt商品発注点_発注点.Text = 商品VO.商品発注点.発注点.ToString();
            this.txt商品発注点_発注数.Text = 商品VO.商品発注点.発注数.ToString();
            this.txt商品発注点_発注ロット.Text = 商品VO.商品発注点.発注ロット.ToString();
            this.cdl商品発注点_発注単位.SelectedValue = 商品VO.商品発注点.発注単位;
        }

        /// <summary>
        /// Writes the form into the existing session draft instead of a new object, so child lists
        /// attached by the child pages are kept. It needs the draft to be non-null, which Page_Load
        /// ensures. The object returned is the session instance itself.
        /// </summary>
        private 商品VO CreateVO()
        {
            商品VO 商品VO = 商品List.Session商品VO;

            商品VO.商品コード = GeneratorUtil.ToStringValue(this.txt商品_商品コード.Text);
            商品VO.商品名 = GeneratorUtil.ToStringValue(this.txt商品_商品名.Text);
            商品VO.商品名カナ = GeneratorUtil.ToStringValue(this.txt商品_商品名カナ.Text);
            商品VO.仕入先ID = GeneratorUtil.ToStringValue(this.ddl商品_仕入先ID.SelectedValue);
            商品VO.型番 = GeneratorUtil.ToStringValue(this.txt商品_型番.Text);
            商品VO.JANコード = GeneratorUtil.ToStringValue(this.txt商品_JANコード.Text);
            商品VO.カテゴリID = GeneratorUtil.ToStringValue(this.ddl商品_カテゴリID.SelectedValue);
            商品VO.色 = GeneratorUtil.ToStringValue(this.txt商品_色.Text);
            商品VO.サイズ = GeneratorUtil.ToStringValue(this.txt商品_サイズ.Text);
            商品VO.割れ物 = GeneratorUtil.ToStringValue(this.crl商品_割れ物.SelectedValue);
            商品VO.在庫管理 = GeneratorUtil.ToStringValue(this.crl商品_在庫管理.SelectedValue);
            商品VO.ロット管理 = GeneratorUtil.ToStringValue(this.crl商品_ロット管理.SelectedValue);
            商品VO.有効期限管理 = GeneratorUtil.ToStringValue(this.crl商品_有効期限管理.SelectedValue);
            商品VO.状態管理 = GeneratorUtil.ToStringValue(this.crl商品_状態管理.SelectedValue);
            商品VO.シリアル管理 = GeneratorUtil.ToStringValue(this.crl商品_シリアル管理.SelectedValue);
            商品VO.ラベル出力 = GeneratorUtil.ToStringValue(this.crl商品_ラベル出力.SelectedValue);
            商品VO.ピッキングリスト印字 = GeneratorUtil.ToStringValue(this.crl商品_ピッキングリスト印字.SelectedValue);
            商品VO.納品書印字 = GeneratorUtil.ToStringValue(this.crl商品_納品書印字.SelectedValue);
            商品VO.備考 = GeneratorUtil.ToStringValue(this.txa商品_備考.Text);
            商品VO.入庫単位 = GeneratorUtil.ToStringValue(this.cdl商品_入庫単位.SelectedValue);
            // Quantity and price text boxes go through ToIntValue, while code lists and radio
            // lists go through ToStringValue.
            商品VO.入数 = GeneratorUtil.ToIntValue(this.txt商品_入数.Text.ToString());
            商品VO.出荷単位 = GeneratorUtil.ToStringValue(this.cdl商品_出荷単位.SelectedValue);
            商品VO.出荷単位数 = GeneratorUtil.ToIntValue(this.txt商品_出荷単位数.Text.ToString());
            商品VO.単価管理 = GeneratorUtil.ToStringValue(this.crl商品_単価管理.SelectedValue);
            商品VO.発注点管理 = GeneratorUtil.ToStringValue(this.crl商品_発注点管理.SelectedValue);
            商品VO.セット管理 = GeneratorUtil.ToStringValue(this.crl商品_セット管理.SelectedValue);
            商品VO.商品単価.仕入単価 = GeneratorUtil.ToIntValue(this.txt商品単価_仕入単価.Text.ToString());
            商品VO.商品単価.販売単価 = GeneratorUtil.ToIntValue(this.txt商品単価_販売単価.Text.ToString());
            商品VO.商品単価.税区分 = GeneratorUtil.ToStringValue(this.cdl商品単価_税区分.SelectedValue);
            商品VO.商品単価.消費税 = GeneratorUtil.ToIntValue(this.txt商品単価_消費税.Text.ToString());
            商品VO.商品発注点.発注点 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注点.Text.ToString());
            商品VO.商品発注点.発注数 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注数.Text.ToString());
            商品VO.商品発注点.発注ロット = GeneratorUtil.ToIntValue(this.txt商品発注点_発注ロット.Text.ToString());
            商品VO.商品発注点.発注単位 = GeneratorUtil.ToStringValue(this.cdl商品発注点_発注単位.SelectedValue);

            return 商品VO;
        }

        /// <summary>
        /// Flat row shape for the keyword grid, holding the keyword ID and the keyword name taken
        /// from the nested 商品キーワード.
        /// </summary>
        private class 関連商品キーワードData
        {
            private string _関連商品キーワード_商品キーワードID;
            private string _関連商品キーワード_商品キーワード_商品キーワード名;

            public string 関連商品キーワード_商品キーワードID { get { return _関連商品キーワード_商品キーワードID; } set { _関連商品キーワード_商品キーワードID = value; } }
            public string 関連商品キーワード_商品キーワード_商品キーワード名 { get { return _関連商品キーワード_商品キーワード_商品キーワード名; } set { _関連商品キーワード_商品キーワード_商品キーワード名 = value; } }
        }

        /// <summary>
        /// Bound only on the first request; on postbacks the grid rebuilds its rows from view
        /// state.
        /// </summary>
        protected void dgd関連商品キーワードList_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                return;
            }
            this.Create関連商品キーワードList();
        }

        /// <summary>
        /// Creates an empty keyword list on the draft when it has none, so the count label and the
        /// grid always have a list to read. The rows keep the list's order, so a grid row index is
        /// also a list index.
        /// </summary>
        private void Create関連商品キーワードList()
        {
            if (!商品List.Session商品VO.Has関連商品キーワードList)
            {
                商品List.Session商品VO.関連商品キーワードList = new System.Collections.Generic.List<関連商品キーワードVO>();
            }
            var VOList = 商品List.Session商品VO.関連商品キーワードList;

            // For a new draft this shows 0.
            this.lbl関連商品キーワードAllCount.Text = VOList.Count.ToString();

            var DataList = new System.Collections.Generic.List<関連商品キーワードData>();
            for (int i = 0; i < VOList.Count; i++)
            {
                var 関連商品キーワードVO = VOList[i];

                var Data = new 関連商品キーワードData();
                Data.関連商品キーワード_商品キーワードID = 関連商品キーワードVO.商品キーワードID;
                Data.関連商品キーワード_商品キーワード_商品キーワード名 = 関連商品キーワードVO.商品キーワード.商品キーワード名;
                DataList.Add(Data);
            }

            this.dgd関連商品キーワードList.DataSource = DataList;
            this.dgd関連商品キーワードList.DataBind();
        }

        /// <summary>
        /// Header, footer and pager items report ItemIndex -1, so only real data rows go on to the
        /// modify page.
        /// </summary>
        protected void dgd関連商品キーワードList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            this.CreateVO();

            関連商品キーワードModify.SessionReturnPath = "商品Register.aspx";
            // The row index is passed as the position in the draft's keyword list. The row order
            // built in Create関連商品キーワードList is what makes this match.
            関連商品キーワードModify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("関連商品キーワードModify.aspx").Redirect();
        }

        /// <summary>
        /// Row shape for the set grid; 数量 is held as text so every column binds as a string.
        /// </summary>
        private class 商品セットData
        {
            private string _商品セット_商品ID;
            private string _商品セット_構成商品ID;
            private string _商品セット_数量;

            public string 商品セット_商品ID { get { return _商品セット_商品ID; } set { _商品セット_商品ID = value; } }
            public string 商品セット_構成商品ID { get { return _商品セット_構成商品ID; } set { _商品セット_構成商品ID = value; } }
            public string 商品セット_数量 { get { return _商品セット_数量; } set { _商品セット_数量 = value; } }
        }

        /// <summary>
        /// Same first-request-only binding as the keyword grid.
        /// </summary>
        protected void dgd商品セットList_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                return;
            }
            this.Create商品セットList();
        }

        /// <summary>
        /// Same pattern as the keyword list: create a missing list, show its count and map each
        /// entry to a row in list order. Each row gets the product ID, the component product ID and
        /// the 数量 as text.
        /// </summary>
        private void Create商品セットList()
        {
            if (!商品List.Session商品VO.Has商品セットList)
            {
                商品List.Session商品VO.商品セットList = new System.Collections.Generic.List<商品セットVO>();
            }
            var VOList = 商品List.Session商品VO.商品セットList;

            this.lbl商品セットAllCount.Text = VOList.Count.ToString();

            var DataList = new System.Collections.Generic.List<商品セットData>();
            for (int i = 0; i < VOList.Count; i++)
            {
                var 商品セットVO = VOList[i];

                var Data = new 商品セットData();
                Data.商品セット_商品ID = 商品セットVO.商品ID;
                Data.商品セット_構成商品ID = 商品セットVO.構成商品ID;
                Data.商品セット_数量 = 商品セットVO.数量.ToString();
                DataList.Add(Data);
            }

            this.dgd商品セットList.DataSource = DataList;
            this.dgd商品セットList.DataBind();
        }

        /// <summary>
        /// Same flow as the keyword row command, but it opens 商品セットModify.aspx with the set list's
        /// index.
        /// </summary>
        protected void dgd商品セットList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            this.CreateVO();

            商品セットModify.SessionReturnPath = "商品Register.aspx";
            商品セットModify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("商品セットModify.aspx").Redirect();
        }

        /// <summary>
        /// Row shape for the image grid; Create商品画像List fills only 商品画像_ファイル大名.
        /// </summary>
        private class 商品画像Data
        {
            private string _商品画像_ファイル大名;
            private string _商品画像_ファイル大;

            public string 商品画像_ファイル大名 { get { return _商品画像_ファイル大名; } set { _商品画像_ファイル大名 = value; } }
            public string 商品画像_ファイル大 { get { return _商品画像_ファイル大; } set { _商品画像_ファイル大 = value; } }
        }

        /// <summary>
        /// Same first-request-only binding as the other two grids.
        /// </summary>
        protected void dgd商品画像List_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                return;
            }
            this.Create商品画像List();
        }

        /// <summary>
        /// Same list-to-rows pattern as the other two grids, with the image file name as the only
        /// column filled.
        /// </summary>
        private void Create商品画像List()
        {
            if (!商品List.Session商品VO.Has商品画像List)
            {
                商品List.Session商品VO.商品画像List = new System.Collections.Generic.List<商品画像VO>();
            }
            var VOList = 商品List.Session商品VO.商品画像List;

            this.lbl商品画像AllCount.Text = VOList.Count.ToString();

            var DataList = new System.Collections.Generic.List<商品画像Data>();
            for (int i = 0; i < VOList.Count; i++)
            {
                var 商品画像VO = VOList[i];

                var Data = new 商品画像Data();
                Data.商品画像_ファイル大名 = 商品画像VO.ファイル大名;
                DataList.Add(Data);
            }

            this.dgd商品画像List.DataSource = DataList;
            this.dgd商品画像List.DataBind();
        }

        /// <summary>
        /// Same flow as the other row commands, but it opens 商品画像Modify.aspx with the image list's
        /// index.
        /// </summary>
        protected void dgd商品画像List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            this.CreateVO();

            商品画像Modify.SessionReturnPath = "商品Register.aspx";
            商品画像Modify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("商品画像Modify.aspx").Redirect();
        }

        /// <summary>
        /// PreRender runs after the postback's change events, so the price panel follows the final
        /// selection. Any value other than "する", including an empty one after reset, hides it.
        /// </summary>
        protected void crl商品_単価管理_PreRender(object sender, EventArgs e)
        {
            if (this.crl商品_単価管理.SelectedValue == "する")
            {
                this.plh商品_単価管理.Visible = true;
            }
            else
            {
                this.plh商品_単価管理.Visible = false;
            }
        }

        /// <summary>
        /// Shows the reorder panel only for "する". When stock management is switched off, 発注点管理 is
        /// forced to "しない", so this panel hides in the same postback.
        /// </summary>
        protected void crl商品_発注点管理_PreRender(object sender, EventArgs e)
        {
            if (this.crl商品_発注点管理.SelectedValue == "する")
            {
                this.plh商品_商品発注点.Visible = true;
            }
            else
            {
                this.plh商品_商品発注点.Visible = false;
            }
        }

        /// <summary>
        /// Shows the set grid only for "する". It hides along with stock management, because that
        /// handler forces セット管理 to "しない".
        /// </summary>
        protected void crl商品_セット管理_PreRender(object sender, EventArgs e)
        {
            if (this.crl商品_セット管理.SelectedValue == "する")
            {
                this.plh商品セットList.Visible = true;
            }
            else
            {
                this.plh商品セットList.Visible = false;
            }
        }

        /// <summary>
        /// 入力されたJANコードの存在チェック
        /// </summary>
        /// <param name="商品VO">入力された商品</param>
        public void CheckJANコード(商品VO 商品VO)
        {

            // The barcode must match exactly. Any registered product with the same JANコード makes
            // Count greater than zero and stops registration; an empty JANコード is no barcode to match.
            var CVO = new 商品CVO();
            CVO.JANコード.Equal = 商品VO.JANコード;

            // The count runs even when no JAN code was entered; the HasValue test below is what
            // ignores it in that case.
            var Count = new 商品Logic(BasePage.SessionLoginUser).Count(CVO);
            // Example: a JAN code already stored on one product gives Count 1, so this throws.
            // clbtn登録_Click catches it and shows the message, and nothing is saved.
            if (商品VO.JANコード.HasValue && Count > 0)
            {
                throw new Fenroto.Common.Util.Exception.UserException("入力されたJANコードは既に登録されています。");
            }

        }
    }
}
