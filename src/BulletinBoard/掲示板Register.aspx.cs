/*
 * Registers a new bulletin-board post. The register handler validates the page, builds a 掲示板VO
 * from the form through CreateVO, and passes it to 掲示板Logic.Register under the logged-in user. It
 * then redirects to 掲示板List.aspx. When Register throws a UserException, the user stays on the
 * filled form and sees the message. Reset clears the inputs in place, and Back returns to the list
 * without saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Web.Util;

namespace Fenroto.Logistics.Customer.Web.BulletinBoard
{
    /// <summary>
    /// 掲示板登録
    /// </summary>
    public partial class 掲示板Register : BasePage
    {
        #region [Page_Load]

        /// <summary>
        /// [Page_Load]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. On postbacks the controls keep their posted
            // values, so SetUpPage is skipped and only scroll restoration is turned on.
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
            // When any validator fails, nothing is saved and scroll restoration is turned off for
            // this response, overriding the value set in Page_Load.
            if (! Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            try
            {
                // Only UserException is caught here, so its message is shown and the form stays
                // filled. Any other exception from CreateVO or Register leaves the handler.
                new 掲示板Logic(SessionLoginUser).Register(CreateVO());
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            // Reached only when Register finished without a UserException. The success message is
            // set before the redirect to the list.
            MessageAjax.SetInfo("登録しました。");
            new PageTransfer("掲示板List.aspx").Redirect();
        }
        #endregion [登録]

        #region [リセット]

        /// <summary>
        /// [リセット]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Clears each input that CreateVO reads, without calling the logic layer.
            txt掲示板_タイトル名.Text = string.Empty;
            cddl掲示板_重要度.Clear();
            mdx掲示板_掲載開始日.Value = null;
            mdx掲示板_掲載終了日.Value = null;
            txa掲示板_コメント.Text = string.Empty;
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
            new PageTransfer("掲示板List.aspx").Redirect();
        }
        #endregion [戻る]

        #region [SetUpPage]

        /// <summary>
        /// ページ設定処理
        /// </summary>
        private void SetUpPage()
        {
        }
        #endregion [SetUpPage]

        #region [VOインスタンス作成]

        /// <summary>
        /// VOインスタンス作成
        /// </summary>
        /// <returns></returns>
        private 掲示板VO CreateVO()
        {
            // Builds a new VO from the current control values, each passed through a GeneratorUtil
            // converter. The two date pickers are converted from their string form.
            掲示板VO vo = new 掲示板VO();
            vo.タイトル名 = GeneratorUtil.ToStringValue(txt掲示板_タイトル名.Text);
            vo.重要度 = GeneratorUtil.ToStringValue(cddl掲示板_重要度.SelectedValue);
            vo.掲載開始日 = GeneratorUtil.ToDateTimeValue(mdx掲示板_掲載開始日.Value.ToString());
            vo.掲載終了日 = GeneratorUtil.ToDateTimeValue(mdx掲示板_掲載終了日.Value.ToString());
            vo.コメント = GeneratorUtil.ToStringValue(txa掲示板_コメント.Text);
            return vo;
        }
        #endregion [VOインスタンス作成]

    }
}
