/*
 * Edits or deletes one 商品キーワード record, found by the ID the calling page stores in
 * Session商品キーワードID. On the first request the record is read through 商品キーワードLogic and copied into
 * the form by SetUpLVO. Reset repeats that read and drops unsaved edits. Modify and delete both
 * use that same ID. On a UserException they show its message and stay on the page; otherwise they
 * set an info message and redirect to 商品キーワードList.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.ItemKeyword {
	public partial class 商品キーワードModify : BasePage {

		public static string Session商品キーワードID {
			get { return ((string) HttpContext.Current.Session[SessionKey_商品キーワードID]); }
			set { HttpContext.Current.Session[SessionKey_商品キーワードID] = value; }
		}
		private static readonly string SessionKey_商品キーワードID = string.Format("{0}:" + "商品キーワードID", typeof(商品キーワードModify).FullName);

		#region イベント

		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;

			} else {
				SetUpPage();
				SetUpLVO(new 商品キーワードLogic(SessionLoginUser).Get商品キーワードLVO(Session商品キーワードID));
			}
		}

		protected void clbtn修正_Click(object sender, EventArgs e) {
			// ページバリデーション
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			try {
				// The ID is passed on its own because CreateVO fills only the name and the display
				// order.
				new 商品キーワードLogic(SessionLoginUser).ModifyByPK(CreateVO(), Session商品キーワードID);
			} catch (UserException ex) {
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("修正しました。");
			PageTransfer transfer = new PageTransfer("商品キーワードList.aspx");
			transfer.Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			SetUpLVO(new 商品キーワードLogic(SessionLoginUser).Get商品キーワードLVO(Session商品キーワードID));
		}

		protected void clbtn削除_Click(object sender, EventArgs e) {
			// Delete does not check the page validation that modify requires.
			try {
				new 商品キーワードLogic(SessionLoginUser).DeleteByPK(Session商品キーワードID);
			} catch (UserException ex) {
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("削除しました。");
			PageTransfer transfer = new PageTransfer("商品キーワードList.aspx");
			transfer.Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			PageTransfer transfer = new PageTransfer("商品キーワードList.aspx");
			transfer.Redirect();
		}

		#endregion

		#region メソッド

		private void SetUpPage() {
		}

		private void SetUpLVO(商品キーワードLVO 商品キーワードLVO) {
			// The ID and update date go to labels, so they are shown but never read back by
			// CreateVO.
			lbl商品キーワード_商品キーワードID.Text = 商品キーワードLVO.商品キーワードID;
			txt商品キーワード_商品キーワード名.Text = 商品キーワードLVO.商品キーワード名;
			txt商品キーワード_表示順.Text = 商品キーワードLVO.表示順.ToString();
			lbl商品キーワード_更新日.Text = 商品キーワードLVO.更新日.ToString("yyyy/MM/dd HH:mm");
		}

		private 商品キーワードVO CreateVO() {
			商品キーワードVO vo = new 商品キーワードVO();
			vo.商品キーワード名 = GeneratorUtil.ToStringValue(txt商品キーワード_商品キーワード名.Text);
			// This runs only after Page.IsValid, so the display order text has already passed the
			// page's validators.
			vo.表示順 = GeneratorUtil.ToIntValue(txt商品キーワード_表示順.Text);
			return vo;
		}
		#endregion

	}
}
