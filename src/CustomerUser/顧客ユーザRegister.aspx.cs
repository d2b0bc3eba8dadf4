/*
 * Registers a new customer user from a form. On the first request it fills the organization and
 * menu-group dropdowns from lookups sorted by display order, and hides a dropdown's placeholder
 * when its lookup returns no rows. The register button checks page validation, builds a 顧客ユーザVO
 * from every field, and passes it to 顧客ユーザLogic.登録. A UserException message is shown and the page
 * stays open; on success an info message is set and the browser goes to the list page. The back
 * button uses a return path that the calling page must first store in session.
 */
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using log4net;

namespace Fenroto.Logistics.Customer.Web.CustomerUser
{
    public partial class 顧客ユーザRegister : BasePage
    {
        #region Session

        /// <summary>
        /// The class's full name is prefixed to the key, so this page's return path has its own
        /// session entry, apart from other pages that use the same ReturnPath suffix.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(顧客ユーザRegister).FullName);
        /// <summary>
        /// The calling page sets this before moving here, and clbtn戻る_Click reads it. The getter
        /// casts whatever the session holds, so the value stays null until a page assigns it.
        /// </summary>
        public static string SessionReturnPath
        {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        #endregion

        #region Event

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. Rebinding the dropdowns on a postback would
            // replace the items and drop the user's current choices.
            if (IsPostBack)
            {
                this.MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // The required-field validators in the designer decide IsValid. On failure nothing is
            // saved, and the scroll-keeping that Page_Load turns on for postbacks is switched off
            // for this response.
            if (!Page.IsValid)
            {
                Fenroto.Logistics.Common.Web.MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try
            {
                // Only UserException is caught. Its message is shown and the method returns before
                // the success message and redirect. Any other exception passes up.
                new 顧客ユーザLogic(SessionLoginUser).登録(CreateVO());
            }
            catch (UserException ex)
            {
                Fenroto.Logistics.Common.Web.MessageAjax.SetError(ex.Message);
                return;
            }

            // 成功メッセージ
            Fenroto.Logistics.Common.Web.MessageAjax.SetInfo("登録しました。");
            // 画面遷移･一覧
            new PageTransfer("顧客ユーザList.aspx").Redirect();
        }
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            txt顧客ユーザ_ログインID.Text = string.Empty;
            txt顧客ユーザ_姓.Text = string.Empty;
            txt顧客ユーザ_名.Text = string.Empty;
            txt顧客ユーザ_姓カナ.Text = string.Empty;
            txt顧客ユーザ_名カナ.Text = string.Empty;
            txt顧客ユーザ_メールアドレスPC.Text = string.Empty;
            txt顧客ユーザ_役職.Text = string.Empty;
            cdl顧客ユーザ_顧客権限.Clear();
            txt顧客ユーザ_パスワード.Text = string.Empty;
            txa顧客ユーザ_備考.Text = string.Empty;
            // Index 0 is the blank item inserted at setup, so this returns to "nothing chosen". A
            // list is reset only when it was bound; when no rows were found, the list is hidden and
            // holds no items.
            if (ddl顧客ユーザ_顧客組織ID.Items.Count > 0) ddl顧客ユーザ_顧客組織ID.SelectedIndex = 0;
            if (ddl顧客ユーザ_メニューグループID.Items.Count > 0) ddl顧客ユーザ_メニューグループID.SelectedIndex = 0;
        }

        /// <summary>
        /// The redirect target is the session value set by the calling page.
        /// </summary>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).Redirect();
        }

        #endregion

        #region SetUp

        /// <summary>
        /// The two dropdowns are independent of each other, so the order of these calls does not
        /// matter.
        /// </summary>
        private void SetUpPage()
        {
            SetUpPage_ddl顧客ユーザ_顧客組織ID();
            SetUpPage_ddl顧客ユーザ_メニューグループID();
        }
        private void SetUpPage_ddl顧客ユーザ_顧客組織ID()
        {
            // Organizations are sorted ascending by 表示順, so that order is the order the user sees
            // in the dropdown.
            var list = new 顧客組織Logic(SessionLoginUser).Get顧客組織LVOList(null, new SortInfo("顧客組織.表示順", SortOrderType.Asc), null, 0, true);
            // With no rows the placeholder is hidden and the dropdown keeps zero items, which is
            // the case clbtnリセット_Click checks for before it resets the selection.
            if (0 == list.Count)
            {
                plh顧客ユーザ_顧客組織ID.Visible = false;
                return;
            }
            ddl顧客ユーザ_顧客組織ID.DataTextField = "組織名";
            ddl顧客ユーザ_顧客組織ID.DataValueField = "顧客組織ID";
            ddl顧客ユーザ_顧客組織ID.DataSource = list;
            ddl顧客ユーザ_顧客組織ID.DataBind();
            // The blank entry is inserted after DataBind because binding replaces the item list.
            // Index 0 is therefore always blank and the bound rows start at index 1.
            ddl顧客ユーザ_顧客組織ID.Items.Insert(0, new ListItem());
        }
        private void SetUpPage_ddl顧客ユーザ_メニューグループID()
        {
            var list = new メニューグループLogic(SessionLoginUser).GetメニューグループLVOList(null, new SortInfo("メニューグループ.表示順", SortOrderType.Asc), null, 0, true);
            if (0 == list.Count)
            {
                plh顧客ユーザ_メニューグループID.Visible = false;
                return;
            }
            ddl顧客ユーザ_メニューグループID.DataTextField = "メニューグループ名";
            ddl顧客ユーザ_メニューグループID.DataValueField = "メニューグループID";
            ddl顧客ユーザ_メニューグループID.DataSource = list;
            ddl顧客ユーザ_メニューグループID.DataBind();
            ddl顧客ユーザ_メニューグループID.Items.Insert(0, new ListItem());
        }

        #endregion

        #region Create

        /// <summary>
        /// Builds a fresh VO from the current form values, with each value passed through
        /// GeneratorUtil before it is assigned. A hidden dropdown has no items, so its
        /// SelectedValue reflects that empty state.
        /// </summary>
        private 顧客ユーザVO CreateVO()
        {
            顧客ユーザVO vo = new 顧客ユーザVO();
            vo.ログインID = GeneratorUtil.ToStringValue(txt顧客ユーザ_ログインID.Text);
            vo.姓 = GeneratorUtil.ToStringValue(txt顧客ユーザ_姓.Text);
            vo.名 = GeneratorUtil.ToStringValue(txt顧客ユーザ_名.Text);
            vo.姓カナ = GeneratorUtil.ToStringValue(txt顧客ユーザ_姓カナ.Text);
            vo.名カナ = GeneratorUtil.ToStringValue(txt顧客ユーザ_名カナ.Text);
            vo.パスワード = GeneratorUtil.ToStringValue(txt顧客ユーザ_パスワード.Text);
            vo.備考 = GeneratorUtil.ToStringValue(txa顧客ユーザ_備考.Text);
            vo.メールアドレスPC = GeneratorUtil.ToStringValue(txt顧客ユーザ_メールアドレスPC.Text);
            vo.役職 = GeneratorUtil.ToStringValue(txt顧客ユーザ_役職.Text);
            vo.顧客権限 = GeneratorUtil.ToStringValue(cdl顧客ユーザ_顧客権限.SelectedValue);
            vo.メニューグループID = GeneratorUtil.ToStringValue(ddl顧客ユーザ_メニューグループID.SelectedValue);
            vo.顧客組織ID = GeneratorUtil.ToStringValue(ddl顧客ユーザ_顧客組織ID.SelectedValue);

            return vo;
        }

        #endregion
    }
}
