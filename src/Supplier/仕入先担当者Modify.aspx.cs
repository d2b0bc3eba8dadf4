/*
 * Edit page for one supplier contact held in session. 仕入先List.Session仕入先VO carries the supplier
 * and its contact list, and SessionItemIndex picks the contact shown here. The edit button writes
 * the form back into that list entry and the delete button removes it. Both, like the back button,
 * redirect to SessionReturnPath with the SupplierStaff jump target, and nothing here writes to
 * storage beyond the session. Before redirecting here, the caller must set SessionItemIndex and
 * set SessionReturnPath to 仕入先Register.aspx or 仕入先Modify.aspx.
 */
namespace Fenroto.Logistics.Customer.Web.Supplier
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using Fenroto.Common.Data.Generator;
    using Fenroto.Common.Web.UI.TextBox;
    using Fenroto.Common.Web.Util;
    using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Data.Sequence;

    /// <summary>
    /// 仕入先担当者Modify.aspx の機能を提供するクラスです。
    /// </summary>
    public class 仕入先担当者Modify : BasePage
    {
        protected TextBox txt仕入先担当者_仕入先担当者名;
        protected RequiredFieldValidator vreq仕入先担当者_仕入先担当者名;
        protected ValidatorCalloutExtender vcreq仕入先担当者_仕入先担当者名;
        protected TextBox txt仕入先担当者_仕入先担当者名カナ;
        protected TextBox txt仕入先担当者_部署;
        protected TextBox txt仕入先担当者_役職;
        protected TextBox txt仕入先担当者_電話番号;
        protected RequiredFieldValidator vreq仕入先担当者_電話番号;
        protected ValidatorCalloutExtender vcreq仕入先担当者_電話番号;
        protected TextBox txt仕入先担当者_FAX番号;
        protected MultiLineTextBox txa仕入先担当者_備考;
        protected CoolButton clbtn修正;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn削除;
        protected Label lblMessage;
        protected CoolButton clbtn戻る;

        /// <summary>
        /// 前ページのURLのセッション格納用キーを返します。
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(仕入先担当者Modify).FullName);

        /// <summary>
        /// 仕入先担当者Listの添え字のセッション格納用キーを返します。
        /// </summary>
        private static readonly string SessionKey_ItemIndex = string.Format("{0}:ItemIndex", typeof(仕入先担当者Modify).FullName);

        /// <summary>
        /// 前ページのURLのセッション格納用キーを取得、設定します。
        /// </summary>
        public static string SessionReturnPath
        {
            // Read by every button handler to decide where to redirect, and checked on first load
            // by SetUpPage_lblMessage.
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        /// <summary>
        /// 仕入先担当者Listの添え字のセッション格納用キーを取得、設定します。
        /// </summary>
        public static int SessionItemIndex
        {
            // The value is unboxed from session, so reading it before any caller stored an index
            // throws NullReferenceException instead of returning 0.
            get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
            set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
        }

        /// <summary>
        /// ページがロードされるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ブラウザの更新ボタンを考慮して。
            if (IsPostBack)
            {
                // Postbacks keep the scroll position and skip reloading the contact, so the user's
                // edits stay in the form.
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            SetUpPage();            
            // The contact is taken from the session list at SessionItemIndex only on the first
            // request. An index outside the list fails here.
            SetUpVO(仕入先List.Session仕入先VO.仕入先担当者List[SessionItemIndex]);
        }

        /// <summary>
        /// [修正]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // エラーがあったらメッセージを出して終了。
            if (!Page.IsValid)
            {
                MessageAjax.SetError();
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // セッションにVOを保存し
            仕入先List.Session仕入先VO.仕入先担当者List[SessionItemIndex] = CreateVO();

            // The redirect goes to the page in SessionReturnPath, which SetUpPage_lblMessage has
            // already limited to two pages on the first load.
            new PageTransfer(SessionReturnPath)
                  .SetJumpTo("SupplierStaff")
                  .Redirect();
        }

        /// <summary>
        /// [リセット]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Restores the values currently stored in session. They stay unchanged until the edit
            // button runs CreateVO.
            SetUpVO(仕入先List.Session仕入先VO.仕入先担当者List[SessionItemIndex]);
        }

        /// <summary>
        /// [削除]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            // 対象データをセッションから削除
            仕入先List.Session仕入先VO.仕入先担当者List.RemoveAt(SessionItemIndex);

            // 前画面にページ遷移
            new PageTransfer(SessionReturnPath)
                  .SetJumpTo("SupplierStaff")
                  .Redirect();
        }

        /// <summary>
        /// [戻る]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // 前画面にページ遷移
            new PageTransfer(SessionReturnPath)
                  .SetJumpTo("SupplierStaff")
                  .Redirect();
        }

        /// <summary>
        /// 初期化時の処理を行います。
        /// </summary>
        private new void SetUpPage()
        {
            SetUpPage_lblMessage();
        }

        /// <summary>
        /// 初期化時のlblMessageの処理を行います。
        /// </summary>
        private void SetUpPage_lblMessage()
        {
            string sMessage;

            // Any other return path throws before the page renders, so this page works only when
            // reached from the supplier register or modify page.
            switch (SessionReturnPath)
            {
                case "仕入先Register.aspx":
                    sMessage = "登録";
                    break;

                case "仕入先Modify.aspx":
                    sMessage = "修正";
                    break;

                default:
                    throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }

            lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", sMessage);
        }

        /// <summary>
        /// 仕入先担当者VOの内容を画面に設定します。
        /// </summary>
        /// <param name="o仕入先担当者VO">仕入先担当者VO</param>
        private void SetUpVO(仕入先担当者VO o仕入先担当者VO)
        {
            // Copies the contact's seven fields into the form; CreateVO does the reverse, and the
            // two must be kept in step.
            txt仕入先担当者_仕入先担当者名.Text = o仕入先担当者VO.仕入先担当者名;
            txt仕入先担当者_仕入先担当者名カナ.Text = o仕入先担当者VO.仕入先担当者名カナ;
            txt仕入先担当者_部署.Text = o仕入先担当者VO.部署;
            txt仕入先担当者_役職.Text = o仕入先担当者VO.役職;
            txt仕入先担当者_電話番号.Text = o仕入先担当者VO.電話番号;
            txt仕入先担当者_FAX番号.Text = o仕入先担当者VO.FAX番号;
            txa仕入先担当者_備考.Text = o仕入先担当者VO.備考;
        }

        /// <summary>
        /// 画面の内容を仕入先担当者VOに設定し返します。
        /// </summary>
        /// <returns>仕入先担当者VO</returns>
        private 仕入先担当者VO CreateVO()
        {
            // Edits the contact object already in the session list rather than a new one, so the
            // assignment in clbtn修正_Click puts the same object back into the same slot.
            var o仕入先担当者VO = 仕入先List.Session仕入先VO.仕入先担当者List[SessionItemIndex];

            // Each form value passes through GeneratorUtil.ToStringValue before it is stored on
            // the contact.
            o仕入先担当者VO.仕入先担当者名 = GeneratorUtil.ToStringValue(txt仕入先担当者_仕入先担当者名.Text);
            o仕入先担当者VO.仕入先担当者名カナ = GeneratorUtil.ToStringValue(txt仕入先担当者_仕入先担当者名カナ.Text);
            o仕入先担当者VO.部署 = GeneratorUtil.ToStringValue(txt仕入先担当者_部署.Text);
            o仕入先担当者VO.役職 = GeneratorUtil.ToStringValue(txt仕入先担当者_役職.Text);
            o仕入先担当者VO.電話番号 = GeneratorUtil.ToStringValue(txt仕入先担当者_電話番号.Text);
            o仕入先担当者VO.FAX番号 = GeneratorUtil.ToStringValue(txt仕入先担当者_FAX番号.Text);
            o仕入先担当者VO.備考 = GeneratorUtil.ToStringValue(txa仕入先担当者_備考.Text);

            return o仕入先担当者VO;
        }
    }
}
