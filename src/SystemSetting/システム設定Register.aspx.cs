/*
 * Registers one new system setting from the form. The page keeps no session object of its own, and
 * each register click builds a fresh VO from the current controls through CreateVO. After valid
 * input, that VO goes to システム設定Logic.Register. On success, システム設定Factory.Load reloads the cached
 * settings before the page redirects to the search list. A UserException from Register is shown
 * through MessageAjax, and the user stays on this page with their input intact.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.SystemSetting {
    public partial class システム設定Register : BasePage {
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_システム設定コード;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqシステム設定_システム設定コード;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqシステム設定_システム設定コード;
        protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cddlシステム設定_システム設定カテゴリ;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_システム設定名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreqシステム設定_システム設定名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreqシステム設定_システム設定名;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値1;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値2;
        protected global::System.Web.UI.WebControls.TextBox txtシステム設定_設定値3;
        protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txaシステム設定_備考;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;

        #region イベント
        /// <summary>
        /// On first display the page only calls SetUpPage, which has no body, so every input starts
        /// at its markup default; postbacks just keep the scroll position.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            } else {
                SetUpPage();
            }
        }

        protected void clbtn登録_Click(object sender, EventArgs e) {
            // Server-side validators have already run by this point; on failure, scroll
            // restoration is switched off so the error response does not jump back to the previous
            // scroll position.
            if (!this.Page.IsValid) {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try {
                // The second argument is passed as false here, unlike the name category page which
                // passes true.
                new システム設定Logic(SessionLoginUser).Register(CreateVO(), false);
            } catch (UserException ex) {
                MessageAjax.SetError(ex.Message);
                // On a business error the page stays open with the message, and the cache is not
                // reloaded.
                return;
            }

            // キャッシュを更新
            システム設定Factory.Load();

            // Cache reload runs only after a successful register so readers of the cached settings
            // see the new row.
            MessageAjax.SetInfo("登録しました。");
            new PageTransfer("システム設定SearchList.aspx").Redirect();
        }

        /// <summary>
        /// Reset clears every input, since this page always creates a new setting rather than
        /// loading one.
        /// </summary>
        protected void clbtnリセット_Click(object sender, EventArgs e) {
            txtシステム設定_システム設定コード.Text = String.Empty;
            cddlシステム設定_システム設定カテゴリ.Clear();
            txtシステム設定_システム設定名.Text = String.Empty;
            txtシステム設定_設定値1.Text = String.Empty;
            txtシステム設定_設定値2.Text = String.Empty;
            txtシステム設定_設定値3.Text = String.Empty;
            txaシステム設定_備考.Text = String.Empty;
        }

        protected void clbtn戻る_Click(object sender, EventArgs e) {
            // Back leaves without saving or reloading the cache, so typed values are discarded.
            new PageTransfer("システム設定SearchList.aspx").Redirect();
        }
        #endregion

        #region UI
        private void SetUpPage() {
        }
        #endregion

        #region Logic
        /// <summary>
        /// A new VO is built on every call, so nothing from an earlier request or a failed register
        /// attempt is carried into it; only the current control values are used.
        /// </summary>
        private システム設定VO CreateVO() {
            システム設定VO systemSettingVO = new システム設定VO();
            systemSettingVO.システム設定コード = txtシステム設定_システム設定コード.Text.ToStringValue();
            // The category comes from the dropdown's selected value, not its display text, so an
            // unselected dropdown gives whatever that value is converted to.
            systemSettingVO.システム設定カテゴリ = cddlシステム設定_システム設定カテゴリ.SelectedValue.ToStringValue();
            systemSettingVO.システム設定名 = txtシステム設定_システム設定名.Text.ToStringValue();
            systemSettingVO.設定値1 = txtシステム設定_設定値1.Text.ToStringValue();
            systemSettingVO.設定値2 = txtシステム設定_設定値2.Text.ToStringValue();
            systemSettingVO.設定値3 = txtシステム設定_設定値3.Text.ToStringValue();
            systemSettingVO.備考 = txaシステム設定_備考.Text.ToStringValue();
            return systemSettingVO;
        }
        #endregion
    }
}
