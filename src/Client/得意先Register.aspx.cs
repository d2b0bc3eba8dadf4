/*
 * Registration form for a new 得意先 record. When submitted and valid, every input control is
 * gathered into a 得意先VO by CreateVO and passed to 得意先Logic.登録. On success the user goes to
 * 得意先List.aspx. On a UserException the message is shown and the entered values stay on the form.
 * Reset empties each field in place without a round trip to the logic layer. The back button goes
 * to whatever path is held in SessionReturnPath.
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


namespace Fenroto.Logistics.Customer.Web.Client
{
    public partial class 得意先Register : BasePage
    {
        /// <summary>
        /// Prefixed with the full type name so the key stays unique within the shared session.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(得意先Register).FullName);

        /// <summary>
        /// Read only by clbtn戻る_Click. It returns null if nothing was stored, so a path must be set
        /// before the back button is used.
        /// </summary>
        public static string SessionReturnPath
        {
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Posted values are kept on postback. Page_Load loads nothing on a postback, so no
                // user input is overwritten.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Invalid input stops the save and shows an error. Scroll retention is disabled for
            // this response only.
            if (!this.Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try
            {
                // Only UserException is turned into a message. Other exceptions propagate.
                得意先Logic l得意先Logic = new 得意先Logic(BasePage.SessionLoginUser, null);
                l得意先Logic.登録(CreateVO());
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            // After a successful save the user always goes to the list page, even if
            // SessionReturnPath points somewhere else.
            MessageAjax.SetInfo("登録しました。");
            new PageTransfer("得意先List.aspx").Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Reset clears every input control that CreateVO reads, so the next submit starts from
            // an empty form.
            this.txt得意先_得意先コード.Text = string.Empty;
            this.txt得意先_得意先名.Text = string.Empty;
            this.txt得意先_得意先名カナ.Text = string.Empty;
            // The postal code control holds its value as two separate parts, and both parts are
            // cleared.
            this.post得意先_郵便番号.郵便番号1 = string.Empty;
            this.post得意先_郵便番号.郵便番号2 = string.Empty;
            // The code-list controls are reset with their own Clear method instead of by assigning
            // text.
            this.cdl得意先_都道府県.Clear();
            this.txt得意先_住所1.Text = string.Empty;
            this.txt得意先_住所2.Text = string.Empty;
            this.txt得意先_住所3.Text = string.Empty;
            this.txt得意先_電話番号.Text = string.Empty;
            this.txt得意先_FAX番号.Text = string.Empty;
            this.txt得意先_メールアドレス.Text = string.Empty;
            this.txt得意先_ホームページ.Text = string.Empty;
            this.crbl得意先_個人法人.Clear();
            this.txa得意先_備考.Text = string.Empty;

        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).Redirect();
        }

        private void SetUpPage()
        {

        }

        /// <summary>
        /// Each field is copied from its control through GeneratorUtil.ToStringValue. A control
        /// added to the form must also be mapped here and cleared in the reset handler.
        /// </summary>
        private 得意先VO CreateVO()
        {
            var ret = new 得意先VO();

            ret.得意先コード = GeneratorUtil.ToStringValue(this.txt得意先_得意先コード.Text);
            ret.得意先名 = GeneratorUtil.ToStringValue(this.txt得意先_得意先名.Text);
            ret.得意先名カナ = GeneratorUtil.ToStringValue(this.txt得意先_得意先名カナ.Text);
            ret.郵便番号1 = GeneratorUtil.ToStringValue(this.post得意先_郵便番号.郵便番号1);
            ret.郵便番号2 = GeneratorUtil.ToStringValue(this.post得意先_郵便番号.郵便番号2);
            ret.都道府県 = GeneratorUtil.ToStringValue(this.cdl得意先_都道府県.SelectedValue);
            ret.住所1 = GeneratorUtil.ToStringValue(this.txt得意先_住所1.Text);
            ret.住所2 = GeneratorUtil.ToStringValue(this.txt得意先_住所2.Text);
            ret.住所3 = GeneratorUtil.ToStringValue(this.txt得意先_住所3.Text);
            ret.電話番号 = GeneratorUtil.ToStringValue(this.txt得意先_電話番号.Text);
            ret.FAX番号 = GeneratorUtil.ToStringValue(this.txt得意先_FAX番号.Text);
            ret.メールアドレス = GeneratorUtil.ToStringValue(this.txt得意先_メールアドレス.Text);
            ret.ホームページ = GeneratorUtil.ToStringValue(this.txt得意先_ホームページ.Text);
            ret.個人法人 = GeneratorUtil.ToStringValue(this.crbl得意先_個人法人.SelectedValue);
            ret.備考 = GeneratorUtil.ToStringValue(this.txa得意先_備考.Text);
            return ret;
        }
    }
}
