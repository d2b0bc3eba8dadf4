/*
 * Search-condition form for 商品 records. On the first request it fills the 出荷状況 list and hides the
 * 登録 button for customer users. When 商品List.SessionCVO already holds conditions, it passes them to
 * SetUpData. 検索 validates the form, stores the result of CreateCVO in 商品List.SessionCVO, clears
 * that page's stored paging and sorting, and redirects to 商品List.aspx. リセット only empties the
 * controls, and 登録 moves to 商品Register.aspx with this page recorded as the return path.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

#region 商品Search
namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
    public partial class 商品Search : BasePage
    {
        protected TextBox txt商品_商品名;
        protected TextBox txt商品JASC_副題名;
        protected TextBox txt商品JASC_担当者;
        protected TextBox txt商品JASC_記入者;
        protected DropDownList ddl出荷状況;
        protected TextBox txt商品_型番;
        protected TextBox txt商品JASC_種別;
        protected TextBox txt商品JASC_メディア;
        protected TextBox txt商品JASC_テープ番号;
        protected TextBox txt商品JASC_内部用備考;
        protected CodeDropDownList cdl部課コード;
        protected TextBox txt商品JASC_倉庫番号;
        protected TextBox txt商品JASC_枝番;
        protected TextBox txt商品JASC_制作日年;
        /// <summary>
        /// The year and month CompareValidators feed Page.IsValid, which clbtn検索_Click checks
        /// before storing any conditions; each ValidatorCalloutExtender shows its validator's
        /// message as a callout.
        /// </summary>
        protected CompareValidator vcmp商品JASC_制作日年;
        protected ValidatorCalloutExtender vccmp商品JASC_制作日年;
        protected TextBox txt商品JASC_制作日月;
        protected CompareValidator vcmp商品JASC_制作日月Greater;
        protected ValidatorCalloutExtender vccmp商品JASC_制作日月Greater;
        protected CompareValidator vcmp商品JASC_制作日月Less;
        protected ValidatorCalloutExtender vccmp商品JASC_制作日月Less;
        protected MaskedDateBox mdx商品JASC_登録日From;
        protected MaskedDateBox mdx商品JASC_登録日To;
        protected TextBox txt商品_備考;
        protected CoolButton clbtn検索;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn登録;

        #region ページロード
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup and restoring saved conditions run only on the first request; a postback just
            // keeps the scroll position and leaves the controls as posted.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            SetUpPage();

            if (商品List.SessionCVO != null)
            {
                SetUpData(商品List.SessionCVO);
            }
        }
        #endregion



        #region ボタンのイベント

        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                // Scroll keeping is turned off for this response, and nothing is written to
                // session when validation fails.
                MaintainScrollPositionOnPostBack = false;
                return;
            }


            商品List.SessionCVO = CreateCVO();
            // Paging and sorting left from an earlier search are dropped, so the new conditions
            // are not shown on a stale page or in a stale order.
            商品List.SessionPageInfo = null;
            商品List.SessionSortInfo = null;
            new PageTransfer("商品List.aspx").Redirect();
        }
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            this.txt商品_商品名.Text = string.Empty;
            this.txt商品JASC_副題名.Text = string.Empty;
            this.txt商品JASC_担当者.Text = string.Empty;
            this.txt商品JASC_記入者.Text = string.Empty;
            // Index 0 is the すべて entry, whose value is an empty string. Reset touches only the
            // controls; 商品List.SessionCVO keeps the last searched conditions until 検索 is pressed
            // again.
            this.ddl出荷状況.SelectedIndex = 0;
            this.txt商品_型番.Text = string.Empty;
            this.txt商品JASC_種別.Text = string.Empty;
            this.txt商品JASC_メディア.Text = string.Empty;
            this.txt商品JASC_テープ番号.Text = string.Empty;
            this.txt商品_備考.Text = string.Empty;
            this.cdl部課コード.Clear();
            this.txt商品JASC_倉庫番号.Text = string.Empty;
            this.txt商品JASC_枝番.Text = string.Empty;
            this.txt商品JASC_制作日年.Text = string.Empty;
            this.txt商品JASC_制作日月.Text = string.Empty;
            this.mdx商品JASC_登録日From.Value = null;
            this.mdx商品JASC_登録日To.Value = null;
            this.txt商品JASC_内部用備考.Text = string.Empty;
        }
        #endregion



        #region ページの設定・取得等
        #region 初期設定等
        /// <summary>
        ///  初期設定等
        /// </summary>
        private void SetUpPage()
        {
            // Text and Value name properties of ListItem, so each entry's label and value come
            // straight from the array below; label and value differ, e.g. 出荷中 carries the value
            // なし.
            this.ddl出荷状況.DataTextField = "Text";
            this.ddl出荷状況.DataValueField = "Value";
            this.ddl出荷状況.DataSource = new ListItem[] {
                new ListItem("すべて",""),
                new ListItem("出荷中","なし"),
                new ListItem("保管中","あり")
            };
            this.ddl出荷状況.DataBind();
            //ログインユーザが顧客ユーザの場合は登録ボタンを非表示にする
            if (SessionLoginUser.ユーザ区分 == "顧客ユーザ")
            {
                this.clbtn登録.Visible = false;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 登録ページへ遷移
        /// </summary>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // 商品List.Session商品VO is cleared before the transfer, so no earlier value is carried
            // into 商品Register.aspx.
            商品List.Session商品VO = null;
            商品Register.SessionReturnPath = "商品Search.aspx";
            new PageTransfer("商品Register.aspx").Redirect();
        }
    }
}
#endregion
