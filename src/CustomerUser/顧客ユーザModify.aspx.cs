/*
 * Edits or deletes one customer user, whose ID is kept in the session under a key built from this
 * page type's full name. On first load it binds the organization and menu-group dropdowns, then
 * loads the user through 顧客ユーザLogic and copies its fields into the controls. Modify validates the
 * page, builds a 顧客ユーザVO from the controls and passes it with the session ID to 修正. Delete calls
 * DeleteByPK with the same ID. Both redirect to 顧客ユーザList.aspx on success and show the message of
 * a UserException otherwise, while Reset reloads the stored record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Data.Generator;


namespace Fenroto.Logistics.Customer.Web.CustomerUser
{
    public partial class 顧客ユーザModify : BasePage
    {
        /// <summary>
        /// 選択顧客ユーザIDのセッションキーです。
        /// </summary>
        private static readonly string SessionKey_顧客ユーザID = string.Format("{0}:顧客ユーザID", typeof(顧客ユーザModify).FullName);

        /// <summary>
        /// 選択顧客ユーザIDです。
        /// </summary>
        public static string Session顧客ユーザID
        {
            get
            {
                // The key reads "Fenroto.Logistics.Customer.Web.CustomerUser.顧客ユーザModify:顧客ユーザID",
                // so it cannot clash with same-named entries of other page types; an unset entry
                // casts to null.
                return (string)(HttpContext.Current.Session[SessionKey_顧客ユーザID]);
            }
            set
            {
                // Being public and static, it can be assigned from outside this page before the
                // page is opened; the value lives in the current user's session.
                HttpContext.Current.Session[SessionKey_顧客ユーザID] = value;
            }
        }

		#region イベントハンドラ

		/// <summary>
        /// ページロード
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ページロード</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
                // SetUpPage must run first because SetUpVO selects values in the two dropdowns,
                // which need their items bound before a value can be picked.
                SetUpVO(new 顧客ユーザLogic(SessionLoginUser).Get顧客ユーザLVO(Session顧客ユーザID));
            }
        }


        /// <summary>
        /// 修正ボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // 検証
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            
            // 修正
            try
            {
                // CreateVO never sets the user ID, so the record to change is identified only by
                // the separate session argument.
                new 顧客ユーザLogic(SessionLoginUser, null).修正(CreateVO(), Session顧客ユーザID);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            MessageAjax.SetInfo("修正しました。");
            new PageTransfer("顧客ユーザList.aspx").Redirect();
        }


        /// <summary>
        /// リセットボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits by re-reading the stored record; this also empties the
            // password box again.
            SetUpVO(new 顧客ユーザLogic(SessionLoginUser).Get顧客ユーザLVO(Session顧客ユーザID));
        }

        /// <summary>
        /// 削除ボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            // 削除
            try
            {
                // Unlike 修正, no Page.IsValid check runs first, so deleting does not depend on the
                // state of the edit fields.
                new 顧客ユーザLogic(SessionLoginUser, null).DeleteByPK(Session顧客ユーザID, null);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            MessageAjax.SetInfo("削除しました。");
            new PageTransfer("顧客ユーザList.aspx").Redirect();
        }

        /// <summary>
        /// 戻るボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer("顧客ユーザList.aspx").Redirect();
        }

		#endregion

        #region メソッド

        /// <summary>
        /// ページを初期設定します。
        /// </summary>
        private void SetUpPage()
        {
            // Both dropdowns are bound here only on the first load, not on postbacks or Reset.
            SetUpPage_ddl顧客ユーザ_顧客組織ID();
            SetUpPage_ddl顧客ユーザ_メニューグループID();
        }

        /// <summary>
        /// ddl顧客ユーザ_顧客組織IDを初期設定します。
        /// </summary>
        private void SetUpPage_ddl顧客ユーザ_顧客組織ID()
        {
            // No filter is passed, and the organizations are ordered by ascending 表示順. With none,
            // the whole placeholder is hidden and the dropdown is left with no items.
            List<顧客組織LVO> list = new 顧客組織Logic(SessionLoginUser).Get顧客組織LVOList(null, new SortInfo("顧客組織.表示順", SortOrderType.Asc));
            if (list.Count == 0)
            {
                // 顧客組織が0個の場合、顧客組織ID表示しない
                plh顧客ユーザ_顧客組織ID.Visible = false;
            }
            else
            {
                ddl顧客ユーザ_顧客組織ID.DataTextField = "組織名";
                ddl顧客ユーザ_顧客組織ID.DataValueField = "顧客組織ID";
                ddl顧客ユーザ_顧客組織ID.DataSource = list;
                ddl顧客ユーザ_顧客組織ID.DataBind();
                // DataBind replaces the items, so the blank entry is inserted after it; three
                // organizations give four items with the blank at index 0.
                ddl顧客ユーザ_顧客組織ID.Items.Insert(0, new ListItem());
            }
        }

        /// <summary>
        /// ddl顧客ユーザ_メニューグループIDを初期設定します。
        /// </summary>
        private void SetUpPage_ddl顧客ユーザ_メニューグループID()
        {
            // Same pattern as the organization list: menu groups come unfiltered by ascending 表示順,
            // the block is hidden when none exist, and otherwise a blank first entry is added.
            List<メニューグループLVO> list = new メニューグループLogic(SessionLoginUser).GetメニューグループLVOList(null, new SortInfo("メニューグループ.表示順", SortOrderType.Asc));
            if (list.Count == 0)
            {
                // メニューグループが0個の場合、メニューグループID表示しない
                plh顧客ユーザ_メニューグループID.Visible = false;
            }
            else
            {
                ddl顧客ユーザ_メニューグループID.DataTextField = "メニューグループ名";
                ddl顧客ユーザ_メニューグループID.DataValueField = "メニューグループID";
                ddl顧客ユーザ_メニューグループID.DataSource = list;
                ddl顧客ユーザ_メニューグループID.DataBind();
                ddl顧客ユーザ_メニューグループID.Items.Insert(0, new ListItem());
            }
        }
        

        /// <summary>
        /// 指定した顧客ユーザVOをコントロールへ設定します。
        /// </summary>
        /// <param name="顧客ユーザVO">顧客ユーザVO</param>
        private void SetUpVO(顧客ユーザLVO 顧客ユーザVO)
        {
            txt顧客ユーザ_ログインID.Text = 顧客ユーザVO.ログインID;
            txt顧客ユーザ_姓.Text = 顧客ユーザVO.姓;
            txt顧客ユーザ_名.Text = 顧客ユーザVO.名;
            txt顧客ユーザ_姓カナ.Text = 顧客ユーザVO.姓カナ;
            txt顧客ユーザ_名カナ.Text = 顧客ユーザVO.名カナ;
            txt顧客ユーザ_メールアドレスPC.Text = 顧客ユーザVO.メールアドレスPC;
            txt顧客ユーザ_役職.Text = 顧客ユーザVO.役職;
            cdl顧客ユーザ_顧客権限.SelectedValue = 顧客ユーザVO.顧客権限;
            ddl顧客ユーザ_顧客組織ID.SelectedValue = 顧客ユーザVO.顧客組織ID;
            ddl顧客ユーザ_メニューグループID.SelectedValue = 顧客ユーザVO.メニューグループID;
            // The stored password is never shown. A blank box later leaves パスワード unset in
            // CreateVO.
            txt顧客ユーザ_パスワード.Text = string.Empty;
            txa顧客ユーザ_備考.Text = 顧客ユーザVO.備考;
            crl顧客ユーザ_ロック.SelectedValue = 顧客ユーザVO.ロック;
            // The count round-trips as text, for example 3 becomes "3" here and is turned back
            // into a number by ToIntValue in CreateVO.
            txt顧客ユーザ_ログイン失敗回数.Text = 顧客ユーザVO.ログイン失敗回数.ToString();
            // Shown to the minute in 24-hour form with no seconds; labels like this one are
            // display only.
            lbl顧客ユーザ_最終ログイン日時.Text = 顧客ユーザVO.最終ログイン日時.ToString("yyyy/MM/dd HH:mm");
            crl顧客ユーザ_表示.SelectedValue = 顧客ユーザVO.表示;
            // The ID and update date are labels that CreateVO does not read back, so they never
            // reach 修正.
            lbl顧客ユーザ_顧客ユーザID.Text = 顧客ユーザVO.顧客ユーザID;
            lbl顧客ユーザ_更新日.Text = 顧客ユーザVO.更新日.ToString("yyyy/MM/dd HH:mm");
        }
        
        /// <summary>
        /// コントロールから顧客ユーザVOを作成します。
        /// </summary>
        /// <returns>顧客ユーザVO</returns>
        private 顧客ユーザVO CreateVO()
        {
            顧客ユーザVO vo = new 顧客ユーザVO();
            vo.ログインID = GeneratorUtil.ToStringValue(txt顧客ユーザ_ログインID.Text);
            vo.姓 = GeneratorUtil.ToStringValue(txt顧客ユーザ_姓.Text);
            vo.名 = GeneratorUtil.ToStringValue(txt顧客ユーザ_名.Text);
            vo.姓カナ = GeneratorUtil.ToStringValue(txt顧客ユーザ_姓カナ.Text);
            vo.名カナ = GeneratorUtil.ToStringValue(txt顧客ユーザ_名カナ.Text);
            vo.メールアドレスPC = GeneratorUtil.ToStringValue(txt顧客ユーザ_メールアドレスPC.Text);
            vo.役職 = GeneratorUtil.ToStringValue(txt顧客ユーザ_役職.Text);
            vo.顧客権限 = GeneratorUtil.ToStringValue(cdl顧客ユーザ_顧客権限.SelectedValue);
            vo.顧客組織ID = GeneratorUtil.ToStringValue(ddl顧客ユーザ_顧客組織ID.SelectedValue);
            vo.メニューグループID = GeneratorUtil.ToStringValue(ddl顧客ユーザ_メニューグループID.SelectedValue);
			// Only a non-empty entry sets パスワード, so an untouched box keeps the VO's password
			// unassigned.
			if (!string.IsNullOrEmpty(txt顧客ユーザ_パスワード.Text))
			{
			    vo.パスワード = GeneratorUtil.ToStringValue(txt顧客ユーザ_パスワード.Text);
			}
            vo.備考 = GeneratorUtil.ToStringValue(txa顧客ユーザ_備考.Text);
            vo.ロック = GeneratorUtil.ToStringValue(crl顧客ユーザ_ロック.SelectedValue);
            // The field is required and also has a compare validator, both checked through
            // Page.IsValid before this conversion runs.
            vo.ログイン失敗回数 = GeneratorUtil.ToIntValue(txt顧客ユーザ_ログイン失敗回数.Text);
            vo.表示 = GeneratorUtil.ToStringValue(crl顧客ユーザ_表示.SelectedValue);
            return vo;
        }

        #endregion
    }
}
