/*
 * Edits how one slip type of the carrier being edited is used: whether it is shown, its
 * customer-facing name and its display order. Every step works on the same entry, picked by
 * SessionItemIndex from the 伝票種別List of 運送事業者Modify.Session運送事業者VO, so both session values must be
 * set before this page opens. Saving writes the inputs back into that entry in place and redirects
 * to 運送事業者Modify.aspx, so only the session is changed here.
 */
namespace Fenroto.Logistics.Customer.Web.Forwarder {
	using System;
	using System.Collections.Generic;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using Fenroto.Common.Data;
	using Fenroto.Common.Data.Generator;
	using Fenroto.Common.Data.Generator.Value;
	using Fenroto.Common.Web.UI.Code;
	using Fenroto.Common.Web.Util;
	using Fenroto.Logistics.Common.Web;
	using Fenroto.Logistics.Customer.Common.Logic;
	using Fenroto.Logistics.Customer.Common.Orm;
	using Fenroto.Logistics.Customer.Common.Orm.Base;


	public class 伝票種別Modify : BasePage {

		protected Label lbl伝票種別_伝票種別名;
		protected Label lbl伝票種別_備考;
		protected Label lbl伝票種別_更新日;
		protected CodeRadioButtonList crbl利用伝票種別_表示;
		protected TextBox txt利用伝票種別_顧客伝票種別名;
		protected RequiredFieldValidator vreq利用伝票種別_顧客伝票種別名;
		protected ValidatorCalloutExtender vcreq利用伝票種別_顧客伝票種別名;
		protected TextBox txt利用伝票種別_表示順;
		protected RequiredFieldValidator vreq利用伝票種別_表示順;
		protected CompareValidator vcmp利用伝票種別_表示順;
		protected ValidatorCalloutExtender vcreq利用伝票種別_表示順;
		protected ValidatorCalloutExtender vccmp利用伝票種別_表示順;
		protected PlaceHolder plh配達指定時間帯List;
		protected Label lbl配達指定時間帯AllCount;
		protected Label lbl配達指定時間帯CountUnit;
		protected DataGrid dgd配達指定時間帯List;
		protected Label lbl配達指定時間帯_メッセージ;
		protected CoolButton clbtn修正;
		protected CoolButton clbtnリセット;
		protected Label lblMessage;
		protected CoolButton clbtn戻る;

		#region セッションキー
		/// <summary>
		/// 項目インデックスセッションへのキー
		/// </summary>
		private static readonly string SessionKey_ItemIndex
			= string.Format("{0}:{1}", typeof(伝票種別Modify).FullName, "ItemIndex");
		#endregion


		#region 項目インデックスセッション
		/// <summary>
		/// 項目インデックスセッション
		/// </summary>
		public static int SessionItemIndex {
			get {
				// Unboxes the stored value, so a missing entry throws rather than giving 0; the
				// key includes the type's full name, so other pages' indexes do not collide.
				return (int)HttpContext.Current.Session[SessionKey_ItemIndex];
			}
			set {
				HttpContext.Current.Session[SessionKey_ItemIndex] = value;
			}
		}
		#endregion


		protected void Page_Load(object sender, EventArgs e) {
			// Only the first request copies the session entry into the controls; reloading on
			// postbacks would discard the user's edits.
			if (IsPostBack) {
				// Page_Load runs before the button handlers, so a handler can still turn this off
				// for its own response.
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			SetUpPage();
			SetUpVO();
		}

		protected void clbtn修正_Click(object sender, EventArgs e) {
			// The name and order validators are disabled while the radio list is not "1", so empty
			// fields pass in that case.
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			// The return value is not needed, because CreateVO changes the session entry itself.
			CreateVO();
			new PageTransfer("運送事業者Modify.aspx").Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			SetUpVO();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			new PageTransfer("運送事業者Modify.aspx").Redirect();
		}


		/// <summary>
		/// Overwrites the entry's customer name with the slip type's own name before refreshing, so
		/// switching to "1" prefills the text box with that name; switching to "0" empties the
		/// boxes anyway.
		/// </summary>
		protected void crbl利用伝票種別_表示_SelectedIndexChanged(object sender, EventArgs e) {
			((Base伝票種別VO)((Base運送事業者VO)運送事業者Modify.Session運送事業者VO).伝票種別List[SessionItemIndex]).利用伝票種別.顧客伝票種別名 = lbl伝票種別_伝票種別名.Text;

			SetUpCrbl利用伝票種別_表示();
		}


		/// <summary>
		/// ページをセットアップ
		/// </summary>
		private void SetUpPage() {
		}


		/// <summary>
		/// VOデータをセットアップ
		/// </summary>
		private void SetUpVO() {
			伝票種別VO 伝票種別VO = ((Base運送事業者VO)運送事業者Modify.Session運送事業者VO).伝票種別List[SessionItemIndex];

			lbl伝票種別_伝票種別名.Text = 伝票種別VO.伝票種別名;
			lbl伝票種別_備考.Text = 伝票種別VO.備考;
			lbl伝票種別_更新日.Text = 伝票種別VO.更新日.ToString("yyyy/MM/dd HH:mm");

			// Any value other than "1", including null, selects "0".
			if (伝票種別VO.利用伝票種別.表示 == "1") {
				crbl利用伝票種別_表示.SelectedValue = "1";
			} else {
				crbl利用伝票種別_表示.SelectedValue = "0";
			}
			SetUpCrbl利用伝票種別_表示();

			// Only the value "可" shows the time band list; any other value shows the message label
			// instead.
			if (伝票種別VO.配達指定時間帯設定 == "可") {
				plh配達指定時間帯List.Visible = true;
				lbl配達指定時間帯_メッセージ.Visible = false;
			} else {
				plh配達指定時間帯List.Visible = false;
				lbl配達指定時間帯_メッセージ.Visible = true;
			}
		}


		/// <summary>
		/// Keeps the text boxes, their validators and the " ReadOnly" style in step with the radio
		/// choice: "1" fills and unlocks the boxes from the session entry, anything else empties
		/// and locks them.
		/// </summary>
		private void SetUpCrbl利用伝票種別_表示() {
			if (crbl利用伝票種別_表示.SelectedValue == "1") {
				利用伝票種別VO 利用伝票種別VO = ((Base伝票種別VO)((Base運送事業者VO)運送事業者Modify.Session運送事業者VO).伝票種別List[SessionItemIndex]).利用伝票種別;
				txt利用伝票種別_顧客伝票種別名.Text = 利用伝票種別VO.顧客伝票種別名;
				txt利用伝票種別_表示順.Text = 利用伝票種別VO.表示順.ToString();
				txt利用伝票種別_顧客伝票種別名.Enabled = true;
				txt利用伝票種別_表示順.Enabled = true;
				vreq利用伝票種別_顧客伝票種別名.Enabled = true;
				vreq利用伝票種別_表示順.Enabled = true;
				vcmp利用伝票種別_表示順.Enabled = true;
				// Replace removes every " ReadOnly" occurrence, so repeated appends from the else
				// branch are all undone.
				txt利用伝票種別_顧客伝票種別名.CssClass = txt利用伝票種別_顧客伝票種別名.CssClass.Replace(" ReadOnly", string.Empty);
				txt利用伝票種別_表示順.CssClass = txt利用伝票種別_表示順.CssClass.Replace(" ReadOnly", string.Empty);
			} else {
				txt利用伝票種別_顧客伝票種別名.Text = string.Empty;
				txt利用伝票種別_表示順.Text = string.Empty;
				txt利用伝票種別_顧客伝票種別名.Enabled = false;
				txt利用伝票種別_表示順.Enabled = false;
				vreq利用伝票種別_顧客伝票種別名.Enabled = false;
				vreq利用伝票種別_表示順.Enabled = false;
				vcmp利用伝票種別_表示順.Enabled = false;
				txt利用伝票種別_顧客伝票種別名.CssClass += " ReadOnly";
				txt利用伝票種別_表示順.CssClass += " ReadOnly";
			}
		}


		/// <summary>
		/// VOを作成
		/// </summary>
		private 伝票種別VO CreateVO() {
			// The selected item's text is stored in 表示Name.名称値1 next to its value "1" or "0".
			伝票種別VO 伝票種別VO = ((Base運送事業者VO)運送事業者Modify.Session運送事業者VO).伝票種別List[SessionItemIndex];

			((Base伝票種別VO)伝票種別VO).利用伝票種別.顧客伝票種別名 = GeneratorUtil.ToStringValue(txt利用伝票種別_顧客伝票種別名.Text);
			((Base伝票種別VO)伝票種別VO).利用伝票種別.表示順 = GeneratorUtil.ToIntValue(txt利用伝票種別_表示順.Text);
			((Base伝票種別VO)伝票種別VO).利用伝票種別.表示 = GeneratorUtil.ToStringValue(crbl利用伝票種別_表示.SelectedValue);
			((Base伝票種別VO)伝票種別VO).利用伝票種別.表示Name.名称値1 = crbl利用伝票種別_表示.SelectedText;

			return 伝票種別VO;
		}


		protected void dgd配達指定時間帯List_Load(object sender, EventArgs e) {
			if (IsPostBack) return;
			Create配達指定時間帯List();
		}

		/// <summary>
		/// 配達指定時間帯Listを作成
		/// </summary>
		private void Create配達指定時間帯List() {
			// Loads the time bands for this slip type's 伝票種別ID, sorted by 表示順 ascending.
			List<配達指定時間帯LVO> vos = new 配達指定時間帯Logic(SessionLoginUser)
				.Get配達指定時間帯LVOListBy伝票種別ID(((Base伝票種別VO)((Base運送事業者VO)運送事業者Modify.Session運送事業者VO).伝票種別List[SessionItemIndex]).伝票種別ID, new SortInfo("表示順", SortOrderType.ASC));

			lbl配達指定時間帯AllCount.Text = vos.Count.ToString();

			// Only each band's name is copied into a row, so three bands give three rows and a
			// count of "3".
			List<配達指定時間帯Data> dataList = new List<配達指定時間帯Data>();
			for (int i = 0; i < vos.Count; i++) {
				配達指定時間帯VO 配達指定時間帯VO = vos[i];

				配達指定時間帯Data data = new 配達指定時間帯Data();
				data.配達指定時間帯_配達指定時間帯名 = 配達指定時間帯VO.配達指定時間帯名;
				dataList.Add(data);
			}
			dgd配達指定時間帯List.DataSource = dataList;
			dgd配達指定時間帯List.DataBind();
		}
		private class 配達指定時間帯Data {
			public string 配達指定時間帯_配達指定時間帯名 { get; set; }
		}
	}
}
