/*
 * Adds one 入庫予定明細 line to the in-progress 入庫予定 held in session by 入庫予定List.Session入庫予定VO; no
 * database write happens here. On first load SetUpPage shows the supplier name or hides that
 * field, and passes the supplier to the item selector. SetUpPage_lblMessage then words the notice
 * according to the return path. 登録 checks validation, rejects a 商品 already in the list and appends
 * the VO built by CreateVO. The register button then returns to SessionReturnPath, while
 * continuous register clears the inputs for the next line.
 */
using System;
using System.Web;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;


namespace Fenroto.Logistics.Customer.Web.DueIn
{
	public partial class 入庫予定明細Register : BasePage
	{
		/// <summary>
		/// The calling page must set this before redirecting here; only 入庫予定Register.aspx and
		/// 入庫予定Modify.aspx are accepted by SetUpPage_lblMessage.
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(入庫予定明細Register).FullName);
		public static string SessionReturnPath
		{
			get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}

			SetUpPage();
		}

		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			var result = 登録();
			// On failure the page stays put so the error message and inputs remain visible.
			if (result == false) return;

			new PageTransfer(SessionReturnPath).Redirect();
		}

		protected void clbtn連続登録_Click(object sender, EventArgs e)
		{
			var result = 登録();
			// After a successful add, only the item and quantity inputs are cleared, so several
			// lines can be entered in a row.
			if (result == false) return;

			// 商品IDをクリア
			this.item入庫予定明細_商品ID.Clear();
			this.txt入庫予定明細_予定数量.Text = string.Empty;
		}

		/// <summary>
		/// 入庫予定の登録
		/// </summary>
		/// <returns>入庫予定の登録ができた場合は ture</returns>
		private bool 登録()
		{
			// ページ全体の整合性チェック
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;
				return false;
			}

			// リストの中で同一商品はないかチェック
			foreach (var vo入庫予定明細 in 入庫予定List.Session入庫予定VO.入庫予定明細List)
			{
				// Each existing line's 商品ID is compared with the selected one, so a 商品 can appear
				// at most once whatever its quantity.
				if (this.item入庫予定明細_商品ID.商品LVO.商品ID == vo入庫予定明細.商品ID.Value)
				{
					MessageAjax.SetError("入庫予定には同一商品を登録することはできません。");
					return false;
				}
			}

			// 入庫予定の登録
			入庫予定List.Session入庫予定VO.入庫予定明細List.Add(CreateVO());
			return true;
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			// 画面をクリア
			this.item入庫予定明細_商品ID.Clear();
			this.txt入庫予定明細_予定数量.Text = string.Empty;
		}
		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer(SessionReturnPath).Redirect();
		}

		/// <summary>
		/// 画面の部品を設定する
		/// [使う値]：なし
		/// </summary>
		private void SetUpPage()
		{
			// 仕入先
			if (入庫予定List.Session入庫予定VO.仕入先ID.HasValue && !入庫予定List.Session入庫予定VO.仕入先ID.IsNull)
			{
				// The supplier name is looked up by ID for display only; the session VO is not
				// changed.
				var lvo仕入先 = new 仕入先Logic(SessionLoginUser).Get仕入先LVO((string)入庫予定List.Session入庫予定VO.仕入先ID, true);
				this.lbl仕入先.Text = lvo仕入先.仕入先名;
			}
			else
			{
				//倉庫から登録にきた場合は表示しない
				this.plh入庫予定_仕入先ID.Visible = false;
			}

            this.item入庫予定明細_商品ID.Mode = ItemSelect.ModeType.入庫予定;
            // 仕入先ID is passed on even when empty, which is the case when arriving from the
            // warehouse path.
            this.item入庫予定明細_商品ID.仕入先ID = (string)入庫予定List.Session入庫予定VO.仕入先ID;
            SetUpPage_lblMessage();
		}

		private void SetUpPage_lblMessage()
		{
			string msg;
			switch (SessionReturnPath)
			{
				case "入庫予定Register.aspx":
					msg = "登録";
					break;
				case "入庫予定Modify.aspx":
					msg = "修正";
					break;
				default:
					// Any other return path throws on first load, so a caller that did not set the
					// path fails straight away.
					throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
			}

			this.lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", msg);
		}

		private 入庫予定明細VO CreateVO()
		{
			var vo = new 入庫予定明細VO();

			// 商品
			vo.商品ID = GeneratorUtil.ToStringValue((string)this.item入庫予定明細_商品ID.商品LVO.商品ID);

			// 予定数量
			vo.予定数量 = GeneratorUtil.ToIntValue(this.txt入庫予定明細_予定数量.Text);

			// 商品
			vo.商品 = this.item入庫予定明細_商品ID.商品LVO;

			// The VO carries both the 商品ID and the selected 商品LVO itself.
			return vo;
		}
	}
}
