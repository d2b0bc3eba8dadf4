/*
 * Search form for customer users that keeps its criteria in session for the list page. On a first
 * request, Page_Load fills the controls from 顧客ユーザList.SessionCVO, so returning users see their
 * last search. Search validates the form, builds a 顧客ユーザCVO from the controls, stores it with
 * paging and sort cleared, and redirects to the list. Reset clears only the controls, and Register
 * opens the register page.
 */
namespace Fenroto.Logistics.Customer.Web.CustomerUser {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using Fenroto.Common.Data.Generator;
	using Fenroto.Common.Web.UI.Code;
	using Fenroto.Common.Web.Util;
	using Fenroto.Logistics.Common.Web;
	using Fenroto.Logistics.Customer.Common.Orm;
	using Fenroto.Logistics.Customer.Common.Orm.Base;


	public partial class 顧客ユーザSearch : BasePage {

		protected TextBox txt顧客ユーザ_ログインID;
		protected TextBox txt顧客ユーザ_姓;
		protected TextBox txt顧客ユーザ_名;
		protected TextBox txt顧客ユーザ_姓カナ;
		protected TextBox txt顧客ユーザ_名カナ;
		protected TextBox txt顧客ユーザ_メールアドレスPC;
		protected CodeDropDownList cdl顧客ユーザ_顧客権限;
		protected CodeRadioButtonList crl顧客ユーザ_ロック;
		protected CheckBox chk顧客ユーザ_表示;
		protected CoolButton clbtn検索;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn登録;

		protected void Page_Load(object sender, EventArgs e) {
			// On postbacks the posted control values stand, so the session criteria are not loaded
			// over the user's edits.
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			SetUpPage();
			//一度[検索]ボタンを押下して、ふたたび同じ画面に戻ってきた場合などのための処理
			if (顧客ユーザList.SessionCVO != null) {
				SetUpData(顧客ユーザList.SessionCVO);
			}
		}


		protected void clbtn検索_Click(object sender, EventArgs e) {
			// When validation fails, the session criteria are left unchanged, so the list keeps
			// showing the previous search.
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				// Turning off scroll restoration here makes the error postback open at the top of
				// the page.
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			// The CVO is stored before the redirect because the list page reads it from session.
			顧客ユーザList.SessionCVO = CreateCVO();
			// Fresh criteria start at the first page with the default sort, rather than keeping
			// the paging and sort of an earlier search.
			顧客ユーザList.SessionPageInfo = null;
			顧客ユーザList.SessionSortInfo = null;
			new PageTransfer("顧客ユーザList.aspx").Redirect();
		}

		/// <summary>
		/// The session criteria are not touched, so the old search still reaches the list page
		/// until Search is pressed again.
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e) {
			txt顧客ユーザ_ログインID.Text = string.Empty;
			txt顧客ユーザ_姓.Text = string.Empty;
			txt顧客ユーザ_名.Text = string.Empty;
			txt顧客ユーザ_姓カナ.Text = string.Empty;
			txt顧客ユーザ_名カナ.Text = string.Empty;
			txt顧客ユーザ_メールアドレスPC.Text = string.Empty;
			cdl顧客ユーザ_顧客権限.Clear();
			chk顧客ユーザ_表示.Checked = false;
			crl顧客ユーザ_ロック.Clear();
		}

		protected void clbtn登録_Click(object sender, EventArgs e) {
			// Sets the return path so the register page comes back here.
			顧客ユーザRegister.SessionReturnPath = "顧客ユーザSearch.aspx";
			new PageTransfer("顧客ユーザRegister.aspx").Redirect();
		}


		/// <summary>
		/// ページをセットアップ
		/// </summary>
		private void SetUpPage() {
		}

		/// <summary>
		/// 検索条件をコントロールへ設定
		/// </summary>
		private void SetUpData(顧客ユーザCVO cvo) {
			// SetUpData mirrors CreateCVO field by field, so trimmed input such as "  山田 " comes
			// back as "山田".
			txt顧客ユーザ_ログインID.Text = cvo.ログインID.LikeMiddle;
			txt顧客ユーザ_姓.Text = cvo.姓.LikeMiddle;
			txt顧客ユーザ_名.Text = cvo.名.LikeMiddle;
			txt顧客ユーザ_姓カナ.Text = cvo.姓カナ.LikeMiddle;
			txt顧客ユーザ_名カナ.Text = cvo.名カナ.LikeMiddle;
			txt顧客ユーザ_メールアドレスPC.Text = cvo.メールアドレスPC.LikeMiddle;
			cdl顧客ユーザ_顧客権限.SelectedValue = cvo.顧客権限.Equal;
			crl顧客ユーザ_ロック.SelectedValue = cvo.ロック.Equal;
			// Checked means hidden users are included, i.e. no 表示 condition.
			chk顧客ユーザ_表示.Checked = cvo.表示.Equal == null;
		}

		/// <summary>
		/// コントロールから検索条件を作成
		/// </summary>
		private 顧客ユーザCVO CreateCVO() {
			顧客ユーザCVO cvo = new 顧客ユーザCVO();
			// Blank input leaves the field out of the search.
			cvo.ログインID.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_ログインID.Text);
			cvo.姓.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_姓.Text);
			cvo.名.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_名.Text);
			cvo.姓カナ.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_姓カナ.Text);
			cvo.名カナ.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_名カナ.Text);
			cvo.メールアドレスPC.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt顧客ユーザ_メールアドレスPC.Text);
			// The drop-down and radio values also go through TrimToNull, so an item with an empty
			// value adds no condition.
			cvo.顧客権限.Equal = Fenroto.Common.Util.StringUtil.TrimToNull(cdl顧客ユーザ_顧客権限.SelectedValue);
			cvo.ロック.Equal = Fenroto.Common.Util.StringUtil.TrimToNull(crl顧客ユーザ_ロック.SelectedValue);
			// When the box is unchecked, the search keeps only users whose 表示 equals "1".
			cvo.表示.Equal = chk顧客ユーザ_表示.Checked ? null : "1";
			return cvo;
		}
	}
}
