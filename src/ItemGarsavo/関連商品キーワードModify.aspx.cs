/*
 * Edits one related-keyword entry of the product VO held in session by 商品List. It uses the same
 * session protocol as the image page, and redirects to SessionReturnPath at its "Keyword" anchor.
 * The dropdown offers every keyword, sorted by 表示順. A custom validator rejects a keyword that is
 * already attached at a different index. Updates and deletes act only on the session list.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
	/// <summary>
	/// Edits or removes one keyword of the product held in session (SessionItemIndex); it reaches
	/// storage only when the previous page's button is pressed.
	/// </summary>
	public partial class 関連商品キーワードModify : BasePage
	{
		/// <summary>
		/// The keys are prefixed with this type's name, so they differ from the image page's keys
		/// of the same name.
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(関連商品キーワードModify).FullName);
		private static readonly string SessionKey_ItemIndex = string.Format("{0}:ItemIndex", typeof(関連商品キーワードModify).FullName);

		public static string SessionReturnPath
		{
			get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
		}

		public static int SessionItemIndex
		{
			// The unboxing cast throws if the index was never stored.
			get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
			set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// Postbacks skip rebinding: a new DataBind would rebuild the items and drop the user's
			// selection.
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}

			SetUpPage();
			SetUpVO(商品List.Session商品VO.関連商品キーワードList[SessionItemIndex]);
		}

		protected void clbtn修正_Click(object sender, EventArgs e)
		{
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}

			// CreateVO changes the entry in place and returns it, so this puts back the same
			// object.
			商品List.Session商品VO.関連商品キーワードList[SessionItemIndex] = CreateVO();
			new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			SetUpVO(商品List.Session商品VO.関連商品キーワードList[SessionItemIndex]);
		}

		protected void clbtn削除_Click(object sender, EventArgs e)
		{
			// Later entries shift down by one after RemoveAt, so the page leaves at once rather
			// than reusing SessionItemIndex.
			商品List.Session商品VO.関連商品キーワードList.RemoveAt(SessionItemIndex);
			new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
		}

		private void SetUpPage()
		{
			var logic = new 商品キーワードLogic(SessionLoginUser);
			// Sorting is ascending by 商品キーワード.表示順, and the dropdown follows that order.
			var sortInfo = new SortInfo("商品キーワード.表示順", SortOrderType.Ascending);
			var list = logic.Get商品キーワードLVOList(null, sortInfo, null, 0, true);

			ddl関連商品キーワード_商品キーワードID.DataTextField = "商品キーワード名";
			ddl関連商品キーワード_商品キーワードID.DataValueField = "商品キーワードID";
			ddl関連商品キーワード_商品キーワードID.DataSource = list;
			ddl関連商品キーワード_商品キーワードID.DataBind();
			// The blank item goes in after DataBind, because DataBind replaces the whole item
			// list.
			ddl関連商品キーワード_商品キーワードID.Items.Insert(0, new ListItem());

			string 修正;
			// Only the register and modify pages are accepted; anything else, null included,
			// throws before the page renders.
			switch (SessionReturnPath)
			{
				case "商品Register.aspx":
					修正 = "登録";
					break;
				case "商品Modify.aspx":
					修正 = "修正";
					break;
				default:
					throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
			}
			lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", 修正);
		}

		private void SetUpVO(関連商品キーワードVO vo)
		{
			ddl関連商品キーワード_商品キーワードID.SelectedValue = vo.商品キーワードID;
		}

		/// <summary>
		/// Changes the list entry in place; the name is copied as on register, for the previous page's grid.
		/// </summary>
		private 関連商品キーワードVO CreateVO()
		{
			var vo = 商品List.Session商品VO.関連商品キーワードList[SessionItemIndex];
			vo.商品キーワードID = GeneratorUtil.ToStringValue(ddl関連商品キーワード_商品キーワードID.SelectedValue);
			// The ID and the shown name are both taken from the selected item, so the two stay
			// consistent.
			vo.商品キーワード.商品キーワード名 = GeneratorUtil.ToStringValue(ddl関連商品キーワード_商品キーワードID.SelectedItem.Text);
			return vo;
		}

		/// <summary>
		/// A keyword attached at another index fails validation; the entry being edited is not counted.
		/// </summary>
		protected void vcst関連商品キーワード_ServerValidate(object source, ServerValidateEventArgs args)
		{
			// Example: with IDs [A, B, C] and index 1 being edited, choosing A matches index 0 and
			// fails, while choosing B matches only index 1, which is skipped, so it passes.
			for (var i = 0; i < 商品List.Session商品VO.関連商品キーワードList.Count; i++)
			{
				if (商品List.Session商品VO.関連商品キーワードList[i].商品キーワードID == ddl関連商品キーワード_商品キーワードID.SelectedValue && i != SessionItemIndex)
				{
					args.IsValid = false;
					return;
				}
			}
		}
	}
}
