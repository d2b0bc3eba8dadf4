/*
 * Shows a paged, sortable list of 得意先 records matching the condition held in SessionCVO. On first
 * load dgd得意先List_Load sets up the sort (by code, ascending) and paging in session, or restores
 * the page-size control from session. It then calls Create得意先List, which counts the matches,
 * fetches only the current page, maps the rows to 得意先Data and binds them. The sort, page and
 * page-size handlers change that session state and rebuild the list. A row command stores the
 * clicked ID for 得意先Modify, and the register button records this page as 得意先Register's return
 * path.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic.Base;

namespace Fenroto.Logistics.Customer.Web.Client
{
	public partial class 得意先List : BasePage
	{
		/// <summary>
		/// Values are used as indexes into dgd得意先List.Columns, so their order must match the grid's
		/// column order.
		/// </summary>
		private enum Columns
		{
			得意先_得意先コード,
			得意先_得意先名,
			得意先_電話番号,
		}
		/// <summary>
		/// Each key is prefixed with the page type's full name, so it does not collide with other
		/// pages that use the same ":SortInfo" or ":PageInfo" suffix.
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(得意先List).FullName);
		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(得意先List).FullName);
		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(得意先List).FullName);

		public static SortInfo SessionSortInfo
		{
			get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
			set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
		}
		public static PageInfo SessionPageInfo
		{
			get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
			set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
		}
		public static 得意先CVO SessionCVO
		{
			get { return (得意先CVO)HttpContext.Current.Session[SessionKey_CVO]; }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				// On postback the list is rebuilt only by the event handler that fired; Page_Load
				// just keeps the scroll position.
				this.MaintainScrollPositionOnPostBack = true;
				return;
			}
		}

		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			得意先Register.SessionReturnPath = "得意先List.aspx";
			new PageTransfer("得意先Register.aspx").Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer("得意先Search.aspx").Redirect();
		}

		protected void dgd得意先List_Load(object sender, EventArgs e)
		{
			if (IsPostBack) return;

			//SessionSortInfoが未セットの時にページから遷移した場合：初期値をセット
			if (SessionSortInfo == null)
			{
				SessionSortInfo = new SortInfo(dgd得意先List.Columns[(int)Columns.得意先_得意先コード].SortExpression, SortOrderType.OrderByASC);
			}
			//SessionPageInfoが未セットの時にページから遷移した場合：初期値をセット
			if (SessionPageInfo == null)
			{
				SessionPageInfo = new PageInfo(this.uctl得意先PageSize.Value, 0);
			}
			//SessionPageInfoがセットされている場合：画面を復元
			else
			{
				// Putting the stored size back into the control keeps the displayed choice in line
				// with the size actually used for the query.
				this.uctl得意先PageSize.Value = SessionPageInfo.PageSize;
			}

			Create得意先List();
		}

		private void Create得意先List()
		{
			var logic得意先Logic = new 得意先Logic(SessionLoginUser);

			// 得意先リストの件数を取得
			int int得意先ListAllCount = logic得意先Logic.Count(SessionCVO, false);

			// With no matches the user is sent back to the search page with a warning instead of
			// seeing an empty grid.
			if (int得意先ListAllCount == 0)
			{
				MessageAjax.SetWarning("データがありません");

				new PageTransfer("得意先Search.aspx").Redirect();
			}

			this.lbl得意先AllCount.Text = int得意先ListAllCount.ToString();

			// 件数減少で保存されたページが範囲外になった場合：最終ページに補正
			SessionPageInfo.KeepWithin(int得意先ListAllCount);

			//得意先リストを取得
			List<得意先LVO> list得意先LVOList = logic得意先Logic.Get得意先LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false);


			// 画面表示用のデータリスト作成
			var list = new List<得意先Data>();
			foreach (var lvo得意先 in list得意先LVOList)
			{
				var data = new 得意先Data();

				data.得意先_得意先ID = lvo得意先.得意先ID;
				data.得意先_得意先コード = lvo得意先.得意先コード;
				data.得意先_得意先名      = lvo得意先.得意先名;
				data.得意先_電話番号      = lvo得意先.電話番号;

				list.Add(data);
			}

			// Only one page of rows is bound, so VirtualItemCount carries the full total for the
			// pager; for example, 45 records at size 20 give pages 0 to 2.
			this.dgd得意先List.CurrentPageIndex = SessionPageInfo.PageIndex;
			this.dgd得意先List.PageSize = SessionPageInfo.PageSize;
			this.dgd得意先List.VirtualItemCount = int得意先ListAllCount;

			this.dgd得意先List.DataSource = list;
			this.dgd得意先List.DataBind();
		}

		/// <summary>
		/// The sort lives in session, so it persists when the user leaves and returns; NextOrder
		/// updates it from the clicked column's expression.
		/// </summary>
		protected void dgd得意先List_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// ソート情報の更新
			SessionSortInfo.NextOrder(e.SortExpression);

			//得意先リストの作成
			Create得意先List();
		}

		/// <summary>
		/// NewPageIndex is zero-based, and the query offset is PageIndex × PageSize, so page 2 at
		/// size 20 starts at row 40.
		/// </summary>
		protected void dgd得意先List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			SessionPageInfo.PageIndex = e.NewPageIndex;

			//得意先リストの作成
			Create得意先List();
		}

		/// <summary>
		/// The page index returns to 0 because the old index may lie beyond the page count under
		/// the new size.
		/// </summary>
		protected void uctl得意先PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = this.uctl得意先PageSize.Value;

			//得意先リストの作成
			Create得意先List();
		}

		/// <summary>
		/// dgd得意先Listの行を生成した時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void dgd得意先List_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// The session sort is passed so the sorted column can be styled.
			PageUtil.SetDataGridSelectedCssClass(e, dgd得意先List, SessionSortInfo);
		}

		protected void dgd得意先List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// 不正な操作：ヘッダをクリック
			if (e.Item.ItemIndex == -1) return;

			// CommandArgument is taken as the row's 得意先 ID for the modify page.
			得意先Modify.Session得意先ID = (string)e.CommandArgument;
			new PageTransfer("得意先Modify.aspx").Redirect();
		}

		/// <summary>
		/// 得意先リストに表示するデータ
		/// </summary>
		private class 得意先Data
		{
			// 得意先
			public string 得意先_得意先ID { get; set; }
			public string 得意先_得意先コード { get; set; }
			public string 得意先_得意先名      { get; set; }
			public string 得意先_電話番号      { get; set; }
		}
	}
}
