/*
 * Shows a paged, sortable grid of the logged-in user's categories, with a button to the register
 * screen and row commands that open the modify screen. Sort order and paging live in the session
 * under keys built from the class's full name, so they survive postbacks and later visits. On the
 * first request the grid's Load handler seeds them: sort by the display-order column ascending,
 * and page size from the size selector. It then calls CreateカテゴリList, which counts rows, fetches
 * only the current page and binds it. The sort, page and page-size handlers each change the
 * session state first, then rebuild through that same method.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Category
{
	/// <summary>
	/// カテゴリ一覧[カテゴリList.aspx] の処理を行います。(codebehind <asp:Content ContentPlaceHolderID="cph_aspx_cs" runat="server"> の中身)
	/// </summary>
	public class カテゴリList : BasePage
	{
		/// <summary>
		/// Hidden when the count is zero, so neither the grid nor the total is shown for an empty
		/// list.
		/// </summary>
		protected System.Web.UI.WebControls.PlaceHolder plhカテゴリList;
		protected Fenroto.Common.Web.UI.Misc.PageSize uctlカテゴリPageSize;
		/// <summary>
		/// Shows the total number of categories, not the number of rows on the current page.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblカテゴリAllCount;
		protected System.Web.UI.WebControls.Label lblカテゴリCountUnit;
		protected System.Web.UI.WebControls.DataGrid dgdカテゴリList;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn登録;

		/// <summary>
		/// 列挙　ｾﾙの並び＝DataBoundColumn順になっていること
		/// </summary>
		private enum Columns
		{
			/// <summary>
			/// The numeric values are used as indexes into dgdカテゴリList.Columns. With this order,
			/// カテゴリ_表示順 is index 1, and its SortExpression becomes the default sort.
			/// </summary>
			カテゴリ_カテゴリ名,
			カテゴリ_表示順,
		}

		/// <summary>
		/// 一覧リンク用データ
		/// </summary>
		private class カテゴリData
		{
			/// <summary>カテゴリ.カテゴリID</summary>
			private string mカテゴリID;

			/// <summary>カテゴリ.カテゴリ名</summary>
			private string mカテゴリ名;

			/// <summary>カテゴリ.表示順</summary>
			private string m表示順;

			/// <summary>
			/// カテゴリ_カテゴリID
			/// </summary>
			public string カテゴリ_カテゴリID
			{
				set { this.mカテゴリID = value; }
				get { return this.mカテゴリID; }
			}

			/// <summary>
			/// カテゴリ.カテゴリ名
			/// </summary>
			public string カテゴリ_カテゴリ名
			{
				set { this.mカテゴリ名 = value; }
				get { return this.mカテゴリ名; }
			}

			/// <summary>
			/// カテゴリ.表示順
			/// </summary>
			public string カテゴリ_表示順
			{
				set { this.m表示順 = value; }
				get { return this.m表示順; }
			}

			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			public カテゴリData()
			{
			}
		}

		/// <summary>
		/// セッション：一覧情報のキー　並べ替え
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(カテゴリList).FullName);

		/// <summary>
		/// 一覧情報（並べ替え）のセッション取得・設定用プロパティ
		/// </summary>
		public static SortInfo SessionSortInfo
		{
			get
			{
				// Returns null until dgdカテゴリList_Load seeds it. A value of another type stored
				// under this key makes the cast throw InvalidCastException.
				return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo];
			}
			set
			{
				// Assigning null makes the next non-postback load fall back to the default sort.
				HttpContext.Current.Session[SessionKey_SortInfo] = value;
			}
		}

		/// <summary>
		/// セッション：一覧情報のキー　ページ
		/// </summary>
		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(カテゴリList).FullName);

		/// <summary>
		/// 一覧情報（ページング）のセッション取得・設定用プロパティ
		/// </summary>
		public static Fenroto.Common.Web.PageInfo SessionPageInfo
		{
			get
			{
				return (Fenroto.Common.Web.PageInfo)HttpContext.Current.Session[SessionKey_PageInfo];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_PageInfo] = value;
			}
		}

		/// <summary>
		/// [Page内共通処理]
		///  Pageの Page_Load() を処理します。<para />
		///  ※BasePage派生クラスでのみ使用可能です。
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// PostBeck(画面移動)時は"true"にすることでスクロールポジションを記憶するように設定
			if(IsPostBack) MaintainScrollPositionOnPostBack = true;
		}

		/// <summary>
		/// [Control共通処理]
		///  clbtn登録へ、OnClick= で指定されています。
		/// </summary>
		protected void clbtn登録_Click(object sender, System.EventArgs e)
		{
			// カテゴリの登録画面へ遷移
			PageTransfer pageTransfer = new PageTransfer("カテゴリRegister.aspx");
			// Nothing is written to the session before leaving, so the register screen starts
			// without a selected category.
			pageTransfer.Redirect();
		}

		/// <summary>
		/// カテゴリ一覧の初期化
		/// </summary>
		protected void dgdカテゴリList_Load(object sender, System.EventArgs e)
		{
			// On postbacks the list is rebuilt only by the event handlers below. A postback raised
			// by another control does not query again here.
			if(IsPostBack) return;

			// 並べ替え情報
			if(SessionSortInfo == null) SessionSortInfo = new SortInfo(this.dgdカテゴリList.Columns[(int)Columns.カテゴリ_表示順].SortExpression, SortOrderType.Asc);

			// ページング情報
			if(SessionPageInfo == null)
				SessionPageInfo = new PageInfo(this.uctlカテゴリPageSize.Value, 0);
			else
				this.uctlカテゴリPageSize.Value = SessionPageInfo.PageSize;

			// カテゴリ一覧
			CreateカテゴリList();
		}

		/// <summary>
		/// カテゴリ一覧の作成
		/// </summary>
		private void CreateカテゴリList()
		{
			// The logic object is built from the session's login user, so counts and rows are
			// fetched on that user's behalf.
			カテゴリLogic カテゴリLogic = new カテゴリLogic(SessionLoginUser);

			// カテゴリ一覧 ※件数取得
			int カテゴリCount = カテゴリLogic.Count(null, true);

			// 表示データがない場合
			if(カテゴリCount == 0)
			{
				// Returns before touching the count label, grid or paging state, so those keep
				// whatever they last held.
				MessageAjax.SetWarning("データがありません");
				this.plhカテゴリList.Visible = false;
				return;
			}
			else
			{
				// Set explicitly because an earlier request of this page may have hidden the
				// placeholder.
				this.plhカテゴリList.Visible = true;
			}

			// カテゴリ件数
			this.lblカテゴリAllCount.Text = カテゴリCount.ToString();
			// A saved page past the last one, after rows were removed, moves to the last page.
			SessionPageInfo.KeepWithin(カテゴリCount);

			// カテゴリ一覧 ※明細取得
			List<カテゴリLVO> カテゴリLVOList = カテゴリLogic.GetカテゴリLVOList(null, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true);

			// カテゴリ一覧の表示値編集
			List<カテゴリData> カテゴリDataList = new List<カテゴリData>();
			// The rows come from a fetch that skips PageIndex × PageSize rows. For example, index
			// 2 with size 20 skips 40 rows and returns rows 41 to 60, or fewer on the last page.
			for(int loopCount = 0; loopCount < カテゴリLVOList.Count; loopCount++)
			{
				カテゴリLVO カテゴリLVO = カテゴリLVOList[loopCount];

				カテゴリData カテゴリData = new カテゴリData();
				カテゴリData.カテゴリ_カテゴリID = カテゴリLVO.カテゴリID;
				カテゴリData.カテゴリ_カテゴリ名 = カテゴリLVO.カテゴリ名;
				// The display order is turned into text with plain ToString, with no padding or
				// formatting.
				カテゴリData.カテゴリ_表示順 = カテゴリLVO.表示順.ToString();

				カテゴリDataList.Add(カテゴリData);
			}


			// カテゴリ一覧の設定
			this.dgdカテゴリList.CurrentPageIndex = SessionPageInfo.PageIndex;
			// The grid gets the page settings and the total separately from the bound rows, so its
			// pager can cover every page while DataSource holds only the current one. For example,
			// 45 rows at size 20 make 3 pages.
			this.dgdカテゴリList.PageSize = SessionPageInfo.PageSize;
			// 件数設定（ＳＱＬ取得結果の件数）
			this.dgdカテゴリList.VirtualItemCount = カテゴリCount;
			// データソース設定（ＳＱＬ取得結果）
			this.dgdカテゴリList.DataSource = カテゴリDataList;
			// データバインド
			this.dgdカテゴリList.DataBind();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgdカテゴリListのOnSortCommand= で指定されています。
		/// </summary>
		protected void dgdカテゴリList_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// カテゴリ一覧の並び順の更新
			SessionSortInfo.NextOrder(e.SortExpression);
			// カテゴリ一覧更新
			CreateカテゴリList();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgdカテゴリListのOnPageIndexChanged= で指定されています。
		/// </summary>
		protected void dgdカテゴリList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// カテゴリ一覧のページングの更新
			SessionPageInfo.PageIndex = e.NewPageIndex;
			// カテゴリ一覧更新
			CreateカテゴリList();
		}

		/// <summary>
		/// [Control共通処理]
		///  uctlカテゴリPageSizeへ、OnSelectedIndexChanged= で指定されています。
		/// </summary>
		protected void uctlカテゴリPageSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// カテゴリ一覧のページングの更新
			SessionPageInfo.PageIndex = 0;
			// The index is reset to 0 before the new size is stored because the old index may
			// point past the end. For example, page index 5 at size 10 with 60 rows no longer
			// exists at size 50.
			SessionPageInfo.PageSize = this.uctlカテゴリPageSize.Value;
			// カテゴリ一覧更新
			CreateカテゴリList();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgdカテゴリListへOnItemDataBound= で指定されています。
		/// </summary>
		protected void dgdカテゴリList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Passes the current sort info so the helper can mark the sorted column while each
			// item is bound.
			PageUtil.SetDataGridSelectedCssClass(e, this.dgdカテゴリList, SessionSortInfo);
		}
		/// <summary>
		/// [Control共通処理]
		///  dgdカテゴリListへOnItemCommand= で指定されています。
		/// </summary>
		protected void dgdカテゴリList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Header, footer and pager items have ItemIndex -1. Skipping them means commands
			// raised from those rows, such as sort links in the header, never open the modify
			// screen.
			if (e.Item.ItemIndex == -1) return;

			// カテゴリ.修正画面へ遷移
			カテゴリModify.SessionカテゴリID = (string)e.CommandArgument;

			// The selected ID is passed through the modify page's static session property before
			// the transfer, because the transfer itself carries no arguments.
			PageTransfer pageTransfer = new PageTransfer("カテゴリModify.aspx");
			pageTransfer.Redirect();

		}
	}
}
