/*
 * Edits one image entry of the product held in 商品List.Session商品VO, picked by SessionItemIndex, and
 * returns to the page stored in SessionReturnPath. The first load shows a notice naming that
 * page's button and loads the large image, fetching it only when the entry lacks it. Saving and
 * deleting change only the session list; as the notice says, nothing takes effect until the
 * earlier page's button is pressed.
 */
namespace Fenroto.Logistics.Customer.Web.Item {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using Fenroto.Common.Data;
	using Fenroto.Common.Data.Generator;
	using Fenroto.Common.Web.UI.File;
	using Fenroto.Common.Web.Util;
	using Fenroto.Logistics.Common.Web;
	using Fenroto.Logistics.Customer.Common.Logic;
	using Fenroto.Logistics.Customer.Common.Orm;
	using Fenroto.Logistics.Customer.Common.Logic.Base;
	using Fenroto.Logistics.Customer.Common.Orm.Base;

	public class 商品画像Modify : BasePage {

		protected TextBox txt商品画像_ファイル大名;
		protected RequiredFieldValidator vreq商品画像_ファイル大名;
		protected ValidatorCalloutExtender vcreq商品画像_ファイル大名;
		protected AsyncImageFileUpload imgafile商品画像_ファイル大;
		protected CoolButton clbtn修正;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn削除;
		protected Label lblMessage;
		protected CoolButton clbtn戻る;

		#region セッションキー
		/// <summary>
		/// 戻りページパスセッションへのキー
		/// </summary>
		private static readonly string SessionKey_ReturnPath
			= string.Format("{0}:{1}", typeof(商品画像Modify).FullName, "ReturnPath");

		/// <summary>
		/// 項目インデックスセッションへのキー
		/// </summary>
		private static readonly string SessionKey_ItemIndex
			= string.Format("{0}:{1}", typeof(商品画像Modify).FullName, "ItemIndex");
		#endregion

		#region 戻りページパスセッション
		/// <summary>
		/// 戻りページパスセッション
		/// </summary>
		public static string SessionReturnPath {
			get {
				return (string)HttpContext.Current.Session[SessionKey_ReturnPath];
			}
			set {
				HttpContext.Current.Session[SessionKey_ReturnPath] = value;
			}
		}
		#endregion
		#region 項目インデックスセッション
		/// <summary>
		/// 項目インデックスセッション
		/// </summary>
		public static int SessionItemIndex {
			get {
				// Unboxes the stored value, so it must be set before this page is used; a missing
				// entry throws.
				return (int)HttpContext.Current.Session[SessionKey_ItemIndex];
			}
			set {
				HttpContext.Current.Session[SessionKey_ItemIndex] = value;
			}
		}
		#endregion


		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			SetUpPage();
			SetUpVO(((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex]);
		}

		protected void clbtn修正_Click(object sender, EventArgs e) {
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex] = CreateVO();
			new PageTransfer(SessionReturnPath).Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			SetUpVO(((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex]);
		}

		protected void clbtn削除_Click(object sender, EventArgs e) {
			((Base商品VO)商品List.Session商品VO).商品画像List.RemoveAt(SessionItemIndex);
			new PageTransfer(SessionReturnPath).Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			new PageTransfer(SessionReturnPath).Redirect();
		}


		/// <summary>
		/// ページをセットアップ
		/// </summary>
		private void SetUpPage() {
			SetUpPage_lblMessage();
		}

		/// <summary>
		/// メッセージをセットアップ
		/// </summary>
		private void SetUpPage_lblMessage() {
			string b;
			// Only the two product pages are accepted; any other return path, including null,
			// throws before the page is shown.
			switch (SessionReturnPath) {
				case "商品Register.aspx":
					b = "登録";
					break;
				case "商品Modify.aspx":
					b = "修正";
					break;
				default:
					throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
			}
			lblMessage.Text = string.Format(
				"前画面の{0}ボタンを押すまでは、内容は反映されません。",
				b
			);
		}


		/// <summary>
		/// VOデータをセットアップ
		/// </summary>
		/// <param name="商品画像VO"></param>
		private void SetUpVO(商品画像VO 商品画像VO) {
			txt商品画像_ファイル大名.Text = 商品画像VO.ファイル大名;
			// Fetches the image once and keeps it on the session entry, so a later reset reuses
			// it; the ID is read from the session list entry, the same object both callers pass
			// in.
			if (!商品画像VO.ファイル大.HasValue) {
				商品画像VO.ファイル大 = new 商品画像Logic(SessionLoginUser)
					.Get商品画像LVO(((Base商品画像VO)((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex]).商品画像ID, true, Join画像)
					.ファイル大;
			}
			imgafile商品画像_ファイル大.UploadData = 商品画像VO.ファイル大;
		}


		/// <summary>
		/// Passed to the fetch as a DAO setup callback so that ファイル大 is included in the result.
		/// </summary>
		private static void Join画像(商品画像DAO 商品画像DAO) {
			商品画像DAO.Getファイル大 = true;
		}

		
		/// <summary>
		/// 入力されたデータからVOを作成
		/// </summary>
		/// <returns></returns>
		private 商品画像VO CreateVO() {
			商品画像VO 商品画像VO = ((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex];
			商品画像VO.ファイル大名 = GeneratorUtil.ToStringValue(txt商品画像_ファイル大名.Text);
			商品画像VO.ファイル大 = GeneratorUtil.ToBytesValue(imgafile商品画像_ファイル大.UploadData);
			// Every saved entry is marked "1" in 代表ファイル.
			商品画像VO.代表ファイル = "1";
			return 商品画像VO;
		}
	}
}
