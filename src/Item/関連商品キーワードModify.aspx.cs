/*
 * Edits or deletes one related-keyword entry in the keyword list of the session's product VO. The
 * entry is found by its position, SessionItemIndex, and afterwards control returns to the product
 * page in SessionReturnPath. On the first load, the keyword dropdown is filled from 商品キーワードLogic
 * with a blank first choice, and the entry's current keyword is selected. Changes stay in the
 * session list until the product page's own button is pressed. A server validator rejects any
 * keyword already used by another entry in the same list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Item
{
    /// <summary>
    /// 関連商品キーワード変更
    /// </summary>
    public partial class 関連商品キーワードModify : BasePage
    {
        #region [SessionProperty]

        /// <summary>
        /// [ReturnPath]についてのキー
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(関連商品キーワードModify).FullName);

        /// <summary>
        /// [ItemIndex]についてのキー
        /// </summary>
        private static readonly string SessionKey_ItemIndex = string.Format("{0}:ItemIndex", typeof(関連商品キーワードModify).FullName);

        /// <summary>
        /// 戻り先パスセッション
        /// </summary>
        public static string SessionReturnPath
        {
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        /// <summary>
        /// 関連商品キーワードインデックスセッション
        /// </summary>
        public static int SessionItemIndex
        {
            // The caller must store an int under this key before opening the page. Reading it
            // while it is unset makes the unboxing cast to int fail.
            get { return (int)System.Web.HttpContext.Current.Session[SessionKey_ItemIndex]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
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

            // The dropdown is bound in SetUpPage before SetUpVO runs, so the entry's stored
            // keyword ID can be matched among its items.
            SetUpPage();
            SetUpVO(商品List.Session商品VO.関連商品キーワードList[SessionItemIndex]);
        }
        #endregion [Page_Load]

        #region [修正]

        /// <summary>
        /// [修正]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            if (! Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // CreateVO returns the object already at this index, updated in place, so this
            // assignment writes the same reference back into its slot.
            商品List.Session商品VO.関連商品キーワードList[SessionItemIndex] = CreateVO();
            new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
        }
        #endregion [修正]

        #region [リセット]

        /// <summary>
        /// [リセット]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Re-reads the entry from the session list. 修正 writes to it only after validation
            // passes, so this restores the last accepted keyword.
            SetUpVO(商品List.Session商品VO.関連商品キーワードList[SessionItemIndex]);
        }
        #endregion [リセット]

        #region [削除]

        /// <summary>
        /// [削除]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            // Removes the entry without validation. Later entries shift down by one index, so an
            // index held for any of them no longer points to the same item.
            商品List.Session商品VO.関連商品キーワードList.RemoveAt(SessionItemIndex);
            new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
        }
        #endregion [削除]

        #region [戻る]

        /// <summary>
        /// [戻る]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
        }
        #endregion [戻る]

        #region [SetUpPage]

        /// <summary>
        /// ページ設定処理
        /// </summary>
        private void SetUpPage()
        {
            var list = new 商品キーワードLogic(SessionLoginUser).Get商品キーワードLVOList(null, null, null, 0, true, null);
            ddl関連商品キーワード_商品キーワードID.DataTextField = "商品キーワード名";
            ddl関連商品キーワード_商品キーワードID.DataValueField = "商品キーワードID";
            ddl関連商品キーワード_商品キーワードID.DataSource = list;
            ddl関連商品キーワード_商品キーワードID.DataBind();
            // Inserted after DataBind, which rebuilds the item list, so the blank choice sits at
            // index 0 ahead of the bound keywords.
            ddl関連商品キーワード_商品キーワードID.Items.Insert(0, new ListItem());
            SetUpPage_lblMessage();
        }

        /// <summary>
        /// ページ設定処理lblMessage
        /// </summary>
        private void SetUpPage_lblMessage()
        {
            string actionType;
            // Picks the verb for the notice from the return page. Any page other than the two
            // product screens, or an unset path, throws ArgumentOutOfRangeException.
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

        #region [SetUpVO]

        /// <summary>
        /// VOセットアップ
        /// </summary>
        /// <param name="vo"></param>
        private void SetUpVO(関連商品キーワードVO vo)
        {
            ddl関連商品キーワード_商品キーワードID.SelectedValue = vo.商品キーワードID;
        }
        #endregion [SetUpVO]

        #region [VOインスタンス作成]

        /// <summary>
        /// VOインスタンス作成
        /// </summary>
        /// <returns></returns>
        private 関連商品キーワードVO CreateVO()
        {
            // Reuses the existing list element rather than creating a new VO. Its other fields
            // keep their values, and only the keyword ID is overwritten.
            関連商品キーワードVO vo = 商品List.Session商品VO.関連商品キーワードList[SessionItemIndex];
            vo.商品キーワードID = GeneratorUtil.ToStringValue(ddl関連商品キーワード_商品キーワードID.SelectedValue);
            return vo;
        }
        #endregion [VOインスタンス作成]

        #region [ValidateServerChecksで使用するメソッド]
        /// <summary>
        /// Checks for duplicates. args.IsValid keeps its default of true unless another position
        /// holds the chosen keyword ID. For example, with IDs A, B and C and SessionItemIndex 1,
        /// choosing B passes because i = 1 is skipped, while choosing A fails at i = 0.
        /// </summary>
        protected void vcst関連商品キーワード_ServerValidate(object source, ServerValidateEventArgs args)
        {
            for (int i = 0; i < 商品List.Session商品VO.関連商品キーワードList.Count; i++)
            {
                関連商品キーワードVO vo = 商品List.Session商品VO.関連商品キーワードList[i];
                if (vo.商品キーワードID == ddl関連商品キーワード_商品キーワードID.SelectedValue && i != SessionItemIndex)
                {
                    args.IsValid = false;
                    return;
                }
            }
        }
        #endregion [ValidateServerChecksで使用するメソッド]

    }
}
