/*
 * Edits or deletes one bulletin board record whose ID is held in session state through
 * Session掲示板ID, which must be set before the first request to this page. On first load the record
 * is fetched through 掲示板Logic and copied into the controls by SetUpLVO. The modify button reads
 * those controls back through CreateVO and sends them with the same session ID to ModifyByPK. A
 * UserException from the logic layer is shown as an error and the user stays on the page. On
 * success an info message is set and the user is redirected to 掲示板List.aspx.
 */
using System;
using System.Web.UI.WebControls;

using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;

using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;

using Fenroto.Logistics.Customer.Common.Constant;

using Fenroto.Common.Web.UI.Code;

using Fenroto.Logistics.Common.Web;


namespace Fenroto.Logistics.Customer.Web.BulletinBoard
{
    public partial class 掲示板Modify : BasePage
    {
        /// <summary>
        /// The key is prefixed with this page's full type name, so it cannot collide with a key of
        /// the same name that another page stores in the shared session.
        /// </summary>
        private static readonly string SessionKey_掲示板ID = string.Format("{0}:掲示板ID", typeof(掲示板Modify).FullName);
        public static string Session掲示板ID
        {
            // This returns null when nothing has been stored. It needs HttpContext.Current with
            // session state, so it only works during a request.
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_掲示板ID]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_掲示板ID] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On a postback the controls already hold the posted values. Reloading the record here
            // would overwrite the user's unsaved edits before the click handlers run.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();

                // The record is loaded only on the first request. Reset loads it again on demand.
                掲示板Logic l掲示板Logic = new 掲示板Logic(BasePage.SessionLoginUser, null);
                掲示板LVO l掲示板LVO = l掲示板Logic.Get掲示板LVO(Session掲示板ID);
                SetUpLVO(l掲示板LVO);
            }
        }

        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // If any validator fails, an error is shown and nothing is saved. Scroll retention is
            // turned off for this response only, because Page_Load turns it back on at the next
            // postback.
            if (!this.Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // Only UserException is caught and shown. Any other exception propagates out of the
            // handler.
            try
            {
                掲示板Logic l掲示板Logic = new 掲示板Logic(BasePage.SessionLoginUser, null);
                // The VO built by CreateVO carries no ID, so the key is passed as a separate
                // argument.
                l掲示板Logic.ModifyByPK(CreateVO(), Session掲示板ID);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            MessageAjax.SetInfo("修正しました。");
            new PageTransfer("掲示板List.aspx").Redirect();
        }

        /// <summary>
        /// Fetches the stored record again and overwrites every edited control, discarding unsaved
        /// changes.
        /// </summary>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            掲示板Logic l掲示板Logic = new 掲示板Logic(BasePage.SessionLoginUser, null);
            掲示板LVO l掲示板LVO = l掲示板Logic.Get掲示板LVO(Session掲示板ID);
            SetUpLVO(l掲示板LVO);
        }

        /// <summary>
        /// Delete does not check Page.IsValid, so it works even when the form contains invalid
        /// input.
        /// </summary>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            try
            {
                掲示板Logic l掲示板Logic = new 掲示板Logic(BasePage.SessionLoginUser, null);
                l掲示板Logic.DeleteByPK(Session掲示板ID);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            MessageAjax.SetInfo("削除しました。");
            new PageTransfer("掲示板List.aspx").Redirect();
        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer("掲示板List.aspx").Redirect();
        }

        private void SetUpPage()
        {
        }

        /// <summary>
        /// 掲示板LVOの値を画面に設定する
        /// </summary>
        private void SetUpLVO(掲示板LVO 掲示板LVO)
        {
            this.lbl掲示板_掲示板ID.Text = 掲示板LVO.掲示板ID;

            this.txt掲示板_タイトル名.Text = 掲示板LVO.タイトル名;
            this.cddl掲示板_重要度.SelectedValue = 掲示板LVO.重要度;
            this.mdx掲示板_掲載開始日.Value = 掲示板LVO.掲載開始日;
            this.mdx掲示板_掲載終了日.Value = 掲示板LVO.掲載終了日;
            this.txa掲示板_コメント.Text = 掲示板LVO.コメント;

            // Shown to the minute in 24-hour form. This label is display-only and CreateVO does
            // not read it back.
            this.lbl掲示板_更新日.Text = 掲示板LVO.更新日.ToString("yyyy/MM/dd HH:mm");
        }

        private 掲示板VO CreateVO()
        {
            var ret = new 掲示板VO();

            ret.タイトル名 = GeneratorUtil.ToStringValue(this.txt掲示板_タイトル名.Text);
            ret.重要度 = GeneratorUtil.ToStringValue(this.cddl掲示板_重要度.SelectedValue);
            // The date box value is converted to a string first and then parsed by
            // GeneratorUtil.ToDateTimeValue.
            ret.掲載開始日 = GeneratorUtil.ToDateTimeValue(this.mdx掲示板_掲載開始日.Value.ToString());
            ret.掲載終了日 = GeneratorUtil.ToDateTimeValue(this.mdx掲示板_掲載終了日.Value.ToString());
            ret.コメント = GeneratorUtil.ToStringValue(this.txa掲示板_コメント.Text);
            return ret;
        }
    }
}
