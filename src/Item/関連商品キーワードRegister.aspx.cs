/*
 * Adds a related keyword, picked from a drop-down of product keywords, to the related-keyword list
 * of the product that 商品List holds in session. The first request fills the drop-down in display
 * order, puts a blank entry first and shows a notice naming the previous screen's button, chosen
 * from SessionReturnPath. On submit, the required validator and the duplicate check in
 * vcst関連商品キーワード_ServerValidate must both pass before 登録 appends a VO built by CreateVO. The
 * register button then returns to SessionReturnPath with jump target Keyword, while continuous
 * register clears the selection and stays for another entry.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Item
{
    /// <summary>
    /// 関連商品キーワードRegister
    /// </summary>
    /// <remarks>
    /// 関連商品キーワードRegister はRetailerアプリケーションにおける画面Classです。
    /// </remarks>
    public class 関連商品キーワードRegister : BasePage
    {
        /// <summary>
        /// 遷移先画面 (Static)
        /// </summary>
        private static readonly String SessionKey_ReturnPath = String.Format("{0}:ReturnPath", typeof(関連商品キーワードRegister).FullName);

        /// <summary>
        /// 遷移先画面 (Property)
        /// </summary>
        public static String SessionReturnPath { get { return (String)HttpContext.Current.Session[SessionKey_ReturnPath]; } set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; } }

        #region 画面コントロール定義

        /// <summary>
        /// Bound once in SetUpPage; its blank first item is the empty selection that reset and
        /// continuous register return to and that the required validator rejects.
        /// </summary>
        protected DropDownList ddl関連商品キーワード_商品キーワードID;
        protected RequiredFieldValidator vreq関連商品キーワード_商品キーワードID;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq関連商品キーワード_商品キーワードID;
        /// <summary>
        /// Its server check rejects a keyword that is already in the session product's list.
        /// </summary>
        protected CustomValidator vcst関連商品キーワード_商品キーワードID;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccst関連商品キーワード_商品キーワードID;
        protected CoolButton clbtn登録;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn連続登録;
        protected Label lblMessage;
        protected CoolButton clbtn戻る;

        #endregion

        /// <summary>
        /// 画面 Load イベント
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント データ</param>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // SetUpPage runs only on the first request, so a postback does not rebind the
            // drop-down and lose the posted selection.
            if (IsPostBack == true)
            {
                this.MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        /// <summary>
        /// 登録 Click イベント
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント データ</param>
        protected void clbtn登録_Click(Object sender, EventArgs e)
        {
            var フラグ = 登録();
            if (フラグ == false)
            {
                return;
            }

            // Reached only after a successful add.
            new PageTransfer(SessionReturnPath)
                .SetJumpTo("Keyword")
                .Redirect();
        }

        protected void clbtn連続登録_Click(Object sender, EventArgs e)
        {
            var フラグ = 登録();
            if (フラグ == false)
            {
                return;
            }

            // Goes back to the blank first item so the next add starts empty; picking the keyword
            // just added would now fail the duplicate check.
            this.ddl関連商品キーワード_商品キーワードID.SelectedValue = String.Empty;
        }

        private Boolean 登録()
        {
            // Page.IsValid covers both the required validator and the duplicate check; on failure
            // nothing is added and scroll position is not kept, so the error is visible.
            if (this.Page.IsValid == false)
            {
                MessageAjax.SetError("エラーがあります");
                this.MaintainScrollPositionOnPostBack = false;
                return false;
            }

            // Appends only to the list held in session.
            商品List.Session商品VO.関連商品キーワードList.Add(CreateVO());

            return true;
        }

        /// <summary>
        /// リセット Click イベント
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント データ</param>
        protected void clbtnリセット_Click(Object sender, EventArgs e)
        {
            this.ddl関連商品キーワード_商品キーワードID.SelectedValue = String.Empty;
        }

        /// <summary>
        /// 戻る Click イベント
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント データ</param>
        protected void clbtn戻る_Click(Object sender, EventArgs e)
        {
            // Leaves without adding anything.
            new PageTransfer(SessionReturnPath)
                .SetJumpTo("Keyword")
                .Redirect();
        }

        private void SetUpPage()
        {
            // Keywords come sorted ascending by 商品キーワード.表示順, which becomes the drop-down's order.
            var list = new 商品キーワードLogic(SessionLoginUser).Get商品キーワードLVOList(null, new SortInfo("商品キーワード.表示順", SortOrderType.Ascending));

            this.ddl関連商品キーワード_商品キーワードID.DataTextField = "商品キーワード名";
            this.ddl関連商品キーワード_商品キーワードID.DataValueField = "商品キーワードID";
            this.ddl関連商品キーワード_商品キーワードID.DataSource = list;
            this.ddl関連商品キーワード_商品キーワードID.DataBind();
            // Inserted after DataBind, because binding rebuilds the item list.
            this.ddl関連商品キーワード_商品キーワードID.Items.Insert(0, new ListItem());

            SetUpPage_lblMessage();
        }

        private void SetUpPage_lblMessage()
        {
            String 操作名;
            // Only the two product screens are accepted; any other value, including null when the
            // key was never set, throws, so the caller must store the return path before opening
            // this page.
            switch (SessionReturnPath)
            {
                case "商品Register.aspx":
                    操作名 = "登録";
                    break;
                case "商品Modify.aspx":
                    操作名 = "修正";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }

            this.lblMessage.Text = String.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", 操作名);
        }

        private 関連商品キーワードVO CreateVO()
        {
            var 関連商品キーワードVO = new 関連商品キーワードVO();

            関連商品キーワードVO.商品キーワードID = GeneratorUtil.ToStringValue(this.ddl関連商品キーワード_商品キーワードID.SelectedValue);
            // The entry carries the name shown in the drop-down as well as its ID.
            関連商品キーワードVO.商品キーワード.商品キーワード名 = GeneratorUtil.ToStringValue(this.ddl関連商品キーワード_商品キーワードID.SelectedItem.Text);
            return 関連商品キーワードVO;
        }

        /// <summary>
        /// 重複情報チェック
        /// </summary>
        protected void vcst関連商品キーワード_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Linear scan of the session list: the first entry whose ID equals the selected value
            // sets IsValid to false and stops, and if none matches, args stays valid. Example:
            // with IDs 3 and 7 in the list, selecting 7 fails and selecting 5 passes.
            for (var i = 0; i < 商品List.Session商品VO.関連商品キーワードList.Count; i++)
            {
                var 関連商品キーワードVO = 商品List.Session商品VO.関連商品キーワードList[i];
                if (関連商品キーワードVO.商品キーワードID == this.ddl関連商品キーワード_商品キーワードID.SelectedValue)
                {
                    args.IsValid = false;
                    return;
                }
            }
        }
    }
}
