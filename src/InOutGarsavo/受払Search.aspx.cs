/*
 * Search form for 受払 records. On the first request it refills its fields from the condition that
 * 受払List keeps in the session. On search it stores a new condition from CreateCVO, clears that
 * list's paging and sort so they are seeded again, and moves to 受払List.aspx. Reset only clears the
 * inputs and leaves the session untouched.
 */
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.InOutGarsavo
{
	/// <summary>
	/// 受払一覧[受払Search.aspx] の処理を行います。(codebehind <asp:Content ContentPlaceHolderID="cph_aspx_cs" runat="server"> の中身)
	/// </summary>
	public partial class 受払Search : BasePage
	{
		protected Fenroto.Common.Web.UI.Code.CodeDropDownList cddl受払_受払区分;
		protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx受払_受払日From;
		protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx受払_受払日To;
		protected System.Web.UI.WebControls.TextBox txt受払_商品_商品コード;
		protected System.Web.UI.WebControls.TextBox txt受払_商品_型番;
		protected System.Web.UI.WebControls.TextBox txt受払_商品_商品名;
		protected System.Web.UI.WebControls.TextBox txt受払_商品_商品JASC_副題名;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn検索;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

		/// <summary>
		/// [Page内共通処理]
		///  Pageの Page_Load() を処理します。<para />
		///  ※BasePage派生クラスでのみ使用可能です。
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// PostBeck(画面移動)時は"true"にすることでスクロールポジションを記憶するように設定
			if (IsPostBack) MaintainScrollPositionOnPostBack = true;

			// Fields are filled only on the first request, so values the user typed are not
			// overwritten on postback.
			if (!IsPostBack)
			{
				// セッション情報
				this.SetUpPage();

				// Restores the last search, so coming back from the list shows the same condition.
				if (受払List.SessionCVO != null) this.SetUpData(受払List.SessionCVO);
			}
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtn検索へ、OnClick= で指定されています。
		/// </summary>
		protected void clbtn検索_Click(object sender, System.EventArgs e)
		{
			// Validation failure keeps the user on the form and leaves the session condition
			// unchanged.
			if (!this.Page.IsValid)
			{
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}

			// 受払照会条件(受払情報)
			受払List.SessionCVO = this.CreateCVO();
			// Null paging and sort make the list seed its defaults on its next first load,
			// starting from the first page.
			受払List.SessionPageInfo = null;
			受払List.SessionSortInfo = null;

			PageTransfer pageTransfer = new PageTransfer("受払List.aspx");
			pageTransfer.Redirect();
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtnリセットへ、OnClick= で指定されています。
		/// </summary>
		protected void clbtnリセット_Click(object sender, System.EventArgs e)
		{
			// 受払
			this.cddl受払_受払区分.Clear();
			// Null clears the date boxes; the session condition is unchanged until the next
			// search.
			this.mdx受払_受払日From.Value = null;
			this.mdx受払_受払日To.Value = null;
			this.txt受払_商品_商品コード.Text = string.Empty;
			this.txt受払_商品_型番.Text = string.Empty;
			this.txt受払_商品_商品名.Text = string.Empty;
			this.txt受払_商品_商品JASC_副題名.Text = string.Empty;
		}

		/// <summary>
		/// セッション情報から画面表示を構成する
		/// </summary>
		private void SetUpPage()
		{
			// 特になし

			return;
		}
	}
}
