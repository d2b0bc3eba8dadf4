/*
 * Edits one entry of the image list that belongs to the product VO held in session by 商品List.
 * SessionReturnPath and SessionItemIndex must both be in session before this page is first
 * requested. The first request shows that entry. Submitting changes the entry, deleting removes it
 * from the list, and going back changes nothing. Each of these ends with a redirect to
 * SessionReturnPath at its "Image" anchor.
 */
namespace Fenroto.Logistics.Customer.Web.ItemGarsavo {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using AjaxControlToolkit;
	using Fenroto.Common.Data.Generator;
	using Fenroto.Common.Web.UI.File;
	using Fenroto.Common.Web.Util;
	using Fenroto.Logistics.Common.Web;
	using Fenroto.Logistics.Customer.Common.Logic;
	using Fenroto.Logistics.Customer.Common.Orm;
	using Fenroto.Logistics.Customer.Common.Orm.Base;


	/// <summary>
	/// Edits or removes one image of the session's product image list (SessionItemIndex); nothing
	/// is saved until the previous page's register or modify button is pressed.
	/// </summary>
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

		/// <summary>
		/// The keys begin with this type's full name, so they stay apart from the keyword page's
		/// ReturnPath and ItemIndex keys in the same session.
		/// </summary>
		private static readonly string SessionKey_ReturnPath
			= string.Format("{0}:{1}", typeof(商品画像Modify).FullName, "ReturnPath");
		private static readonly string SessionKey_ItemIndex
			= string.Format("{0}:{1}", typeof(商品画像Modify).FullName, "ItemIndex");

		public static string SessionReturnPath {
			get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
		}

		public static int SessionItemIndex {
			// Unboxing a missing session value to int throws, so the index must be set before any
			// handler reads it.
			get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
			set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
		}


		protected void Page_Load(object sender, EventArgs e) {
			// Postbacks skip SetUpPage and SetUpVO; re-running them would overwrite what the user
			// has typed or uploaded.
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			SetUpPage();
			// The session VO is cast to Base商品VO to reach 商品画像List; SessionItemIndex selects the
			// entry.
			SetUpVO(((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex]);
		}

		protected void clbtn修正_Click(object sender, EventArgs e) {
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex] = CreateVO();
			new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			// Shows the session entry again and discards edits in the controls. The entry changes
			// only through 修正, so it still holds the last saved values.
			SetUpVO(((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex]);
		}

		protected void clbtn削除_Click(object sender, EventArgs e) {
			((Base商品VO)商品List.Session商品VO).商品画像List.RemoveAt(SessionItemIndex);
			new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			new PageTransfer(SessionReturnPath).SetJumpTo("Image").Redirect();
		}


		private void SetUpPage() {
			string b;
			// A null or unknown return path falls to the default case and throws, so the page
			// cannot render for any other caller.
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
		/// Shows the entry; an image whose bytes were not loaded into the session is read once by its ID.
		/// </summary>
		private void SetUpVO(商品画像VO 商品画像VO) {
			txt商品画像_ファイル大名.Text = 商品画像VO.ファイル大名;
			// Image bytes are read only for an entry that has a stored ID but no bytes yet. They
			// are saved into the session entry, so a reset or later visit does not query again.
			if (!商品画像VO.ファイル大.HasValue && 商品画像VO.商品画像ID.HasValue) {
				商品画像VO.ファイル大 = new 商品画像Logic(SessionLoginUser)
					.Get商品画像LVO(商品画像VO.商品画像ID, true, dao => dao.Getファイル大 = true)
					.ファイル大;
			}
			imgafile商品画像_ファイル大.UploadData = 商品画像VO.ファイル大;
		}

		/// <summary>
		/// Changes the list entry in place.
		/// </summary>
		private 商品画像VO CreateVO() {
			商品画像VO 商品画像VO = ((Base商品VO)商品List.Session商品VO).商品画像List[SessionItemIndex];
			商品画像VO.ファイル大名 = GeneratorUtil.ToStringValue(txt商品画像_ファイル大名.Text);
			// Every edited entry gets 代表ファイル "1", whatever it held before.
			商品画像VO.ファイル大 = GeneratorUtil.ToBytesValue(imgafile商品画像_ファイル大.UploadData);
			商品画像VO.代表ファイル = "1";
			return 商品画像VO;
		}
	}
}
