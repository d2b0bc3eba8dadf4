/*
 * Adds new image entries to the product held in 商品List.Session商品VO and returns to the page in
 * SessionReturnPath with the jump target "Image". The first load only sets the notice text. Each
 * successful registration appends one new entry to the session list, and then either returns at
 * once or clears the inputs for the next image.
 */
namespace Fenroto.Logistics.Customer.Web.ItemGarsavo {
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using Fenroto.Common.Data.Generator;
	using Fenroto.Common.Web.UI.File;
	using Fenroto.Common.Web.Util;
	using Fenroto.Logistics.Common.Web;
	using Fenroto.Logistics.Customer.Common.Orm;
	using Fenroto.Logistics.Customer.Common.Orm.Base;


	public class 商品画像Register : BasePage {

		protected TextBox txt商品画像_ファイル大名;
		protected RequiredFieldValidator vreq商品画像_ファイル大名;
		protected ValidatorCalloutExtender vcreq商品画像_ファイル大名;
		protected AsyncImageFileUpload imgafile商品画像_ファイル大;
		protected CoolButton clbtn登録;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn連続登録;
		protected Label lblMessage;
		protected CoolButton clbtn戻る;

		#region セッションキー
		/// <summary>
		/// 戻りページパスセッションへのキー
		/// </summary>
		private static readonly string SessionKey_ReturnPath
			= string.Format("{0}:{1}", typeof(商品画像Register).FullName, "ReturnPath");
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


		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			SetUpPage();
		}


		protected void clbtn登録_Click(object sender, EventArgs e) {
			// 登録 shows the error and returns false when validation fails, so nothing is appended
			// and the user stays on the page.
			bool bl = 登録();
			if (!bl) return;
			new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
		}

		protected void clbtn連続登録_Click(object sender, EventArgs e) {
			bool bl = 登録();
			if (!bl) return;
			// Inputs are cleared only after a successful append, so a failed attempt keeps what
			// was entered.
			txt商品画像_ファイル大名.Text = string.Empty;
			imgafile商品画像_ファイル大.UploadData = null;
		}


		/// <summary>
		/// 登録
		/// </summary>
		/// <returns>true:登録成功/false:登録失敗</returns>
		private bool 登録() {
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return false;
			}
			((Base商品VO)商品List.Session商品VO).商品画像List.Add(CreateVO());
			return true;
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			txt商品画像_ファイル大名.Text = string.Empty;
			imgafile商品画像_ファイル大.UploadData = null;
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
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
			// Any return path other than the two product pages, including null, throws.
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
		/// 入力されたデータからVOを作成
		/// </summary>
		/// <returns></returns>
		private 商品画像VO CreateVO() {
			商品画像VO 商品画像VO = new 商品画像VO();
			商品画像VO.ファイル大名 = GeneratorUtil.ToStringValue(txt商品画像_ファイル大名.Text);
			商品画像VO.ファイル大 = GeneratorUtil.ToBytesValue(imgafile商品画像_ファイル大.UploadData);
			// Every new entry is marked "1" in 代表ファイル.
			商品画像VO.代表ファイル = "1";
			return 商品画像VO;
		}
	}
}
