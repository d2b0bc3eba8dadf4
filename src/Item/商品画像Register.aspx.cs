/*
 * Adds product images to the image list of the product VO held in the session, which is shared
 * with the product screen that opened this page. The on-screen notice tells the user that nothing
 * takes effect until that screen's own button is pressed. The caller must set SessionReturnPath
 * before navigating here, because it chooses both the notice wording and the redirect target.
 * Register adds one image and goes back, while continuous register adds one and clears the inputs
 * for the next. Both go through the 登録 helper, which validates and appends.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Item
{
    /// <summary>
    /// 商品画像登録
    /// </summary>
    public partial class 商品画像Register : BasePage
    {
        #region [SessionProperty]

        /// <summary>
        /// [ReturnPath]についてのキー
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品画像Register).FullName);

        /// <summary>
        /// 戻り先パスセッション
        /// </summary>
        public static string SessionReturnPath
        {
            // Stored in the user's session under a key built from this class's full name, so other
            // pages' return paths cannot overwrite it. The getter returns null when nothing was
            // set.
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }
        #endregion [SessionProperty]

        #region [Page_Load]

        /// <summary>
        /// [Page_Load]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // ポストバック時にスクロール位置の維持
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            // ページ設定処理
            SetUpPage();
        }
        #endregion [Page_Load]

        #region [登録]

        /// <summary>
        /// [登録]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Validation and the append both happen in 登録. The redirect runs only when 登録 returned
            // true, and it passes "Image" through SetJumpTo.
            var result = 登録();
            if (! result)
            {
                return;
            }
            new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
        }
        #endregion [登録]

        #region [連続登録]

        /// <summary>
        /// [連続登録]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn連続登録_Click(object sender, EventArgs e)
        {
            // Same append as the single register, but the user stays on this page to add another
            // image.
            var result = 登録();
            if (! result)
            {
                return;
            }

            // 内容を消す
            txt商品画像_ファイル大名.Text = string.Empty;
            imgafile商品画像_ファイル大.UploadData = null;
        }
        #endregion [連続登録]

        #region [登録処理]

        /// <summary>
        /// 登録処理
        /// </summary>
        private bool 登録()
        {
            // Returns false without touching the list when any validator failed, so both callers
            // skip their follow-up step.
            if (! Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return false;
            }

            // Appends a new VO on every call with no duplicate check, so two successful clicks add
            // two entries.
            商品List.Session商品VO.商品画像List.Add(CreateVO());
            return true;
        }
        #endregion [登録処理]

        #region [リセット]

        /// <summary>
        /// [リセット]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Clears the same two inputs that CreateVO reads. The session list is left as it is.
            txt商品画像_ファイル大名.Text = string.Empty;
            imgafile商品画像_ファイル大.UploadData = null;
        }
        #endregion [リセット]

        #region [戻る]

        /// <summary>
        /// [戻る]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
        }
        #endregion [戻る]

        #region [SetUpPage]

        /// <summary>
        /// ページ設定処理
        /// </summary>
        private void SetUpPage()
        {
            SetUpPage_lblMessage();
        }

        /// <summary>
        /// ページ設定処理lblMessage
        /// </summary>
        private void SetUpPage_lblMessage()
        {
            string actionType;
            // Only the two product screens are accepted; for example "商品Modify.aspx" puts 修正 into
            // the notice. Any other value, including null when the caller never set the path,
            // throws ArgumentOutOfRangeException during the first load.
            switch (SessionReturnPath)
            {
            case "商品Register.aspx":
                actionType = "登録";
                break;
            case "商品Modify.aspx":
                actionType = "修正";
                break;
            default:
                throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }
            lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", actionType);
        }
        #endregion [SetUpPage]

        #region [VOインスタンス作成]

        /// <summary>
        /// VOインスタンス作成
        /// </summary>
        /// <returns></returns>
        private 商品画像VO CreateVO()
        {
            商品画像VO vo = new 商品画像VO();
            vo.ファイル大名 = GeneratorUtil.ToStringValue(txt商品画像_ファイル大名.Text);
            vo.ファイル大 = GeneratorUtil.ToBytesValue(imgafile商品画像_ファイル大.UploadData);
            // Every image added from this page gets 代表ファイル set to "1", whatever images the list
            // already holds.
            vo.代表ファイル = "1";
            return vo;
        }
        #endregion [VOインスタンス作成]

    }
}
