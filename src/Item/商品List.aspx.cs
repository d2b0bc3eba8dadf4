/*
 * Shows a paged, sortable grid of 商品 rows whose search criteria, sort, page and current 商品VO live
 * in session under keys prefixed with this class's full name. On the first request the grid's Load
 * handler seeds the sort and paging state, then Create商品List counts and binds one page. Sort, page
 * and page-size events change that session state and call Create商品List again. The download handler
 * passes the same criteria and sort to 商品ダウンロードLogic and writes the returned bytes as a file.
 * SessionCVO is only read here, so it must already be in session when the page opens.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Item{
	public partial class 商品List : BasePage
	{
		/// <summary>
		/// The type's full name in the key keeps this entry apart from same-named entries of other
		/// pages, such as the ReturnPath keys of the register pages.
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(商品List).FullName);
		/// <summary>
		/// Returns null until dgd商品List_Load seeds it on the first request.
		/// </summary>
		public static SortInfo SessionSortInfo
		{
			get
			{
				return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_SortInfo] = value;
			}
		}

		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(商品List).FullName);
		public static PageInfo SessionPageInfo
		{
			get
			{
				return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_PageInfo] = value;
			}
		}

		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(商品List).FullName);

		public static 商品CVO SessionCVO
		{
			get
			{
				return (商品CVO)HttpContext.Current.Session[SessionKey_CVO];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_CVO] = value;
			}
		}
		/// <summary>
		/// 関連商品キーワードRegister appends to this VO's 関連商品キーワードList and checks for duplicates against
		/// it, so clearing it before leaving drops any unsaved edits.
		/// </summary>
		private static readonly string SessionKey_商品VO = string.Format("{0}:商品VO", typeof(商品List).FullName);

		public static 商品VO Session商品VO
		{
			get
			{
				return (商品VO)HttpContext.Current.Session[SessionKey_商品VO];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_商品VO] = value;
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// On postback the grid is rebuilt only by the sort, page and page-size handlers.
			if (IsPostBack)
			{
				// ポストバック
				MaintainScrollPositionOnPostBack = true;
				return;
			}

			//  GridView非同期用
            PostBackControlIDList.Add(clbtnダウンロード.ID);
		}

		protected void clbtn登録_Click(object sender, System.EventArgs e)
		{
            Session商品VO = null;

            商品Register.SessionReturnPath = "商品List.aspx";

            new PageTransfer("商品Register.aspx").Redirect();
		}


		/// <summary>
		/// Only the criteria and sort are passed, not the page index or page size.
		/// </summary>
		protected void clbtnダウンロード_Click(object sender, System.EventArgs e)
		{

			var logic = new 商品ダウンロードLogic("商品ダウンロード", SessionLoginUser);
			logic.商品CVO = SessionCVO;

			logic.SortInfo = SessionSortInfo;

			var bytes = logic.Process();

			PageUtil.OutputFile(logic.FileName, bytes);

		}

		protected void clbtn戻る_Click(object sender, System.EventArgs e)
		{
			new PageTransfer("商品Search.aspx").Redirect();
		}

		/// <summary>
		/// Runs only on the first request, so session state survives postbacks and returns from
		/// other pages.
		/// </summary>
		protected void dgd商品List_Load(object sender, System.EventArgs e)
		{
			if (IsPostBack)
			{
				return;
			}

			// sort
			if (SessionSortInfo == null)
			{
                SessionSortInfo = new SortInfo(dgd商品List.Columns[(int)Columns.商品_商品コード].SortExpression, SortOrderType.Ascending);
			}

			// page
			if (SessionPageInfo == null)
			{
				SessionPageInfo = new PageInfo(uctl商品PageSize.Value, 0);
			}
			else
			{
				// When paging state already exists, the page-size control is restored from it, so
				// a user returning to the page keeps their size.
				uctl商品PageSize.Value = SessionPageInfo.PageSize;
			}

			// When the setting's 設定値1 is "0", the 商品コード column is hidden.
			if( システム設定Factory.GetInstance().顧客商品コード管理.設定値1 == "0")
			{
				dgd商品List.Columns[(int)Columns.商品_商品コード].Visible = false ;
			}

			Create商品List();
		}

		/// <summary>
		/// Each member's value is a column index in dgd商品List, in declaration order; for example,
		/// 商品_商品コード is 0.
		/// </summary>
		private enum Columns
		{
			商品_商品コード,
			商品_カテゴリID,
			商品_商品名,
			商品_型番,
			商品_JANコード,
		}

		/// <summary>
		/// Counts the rows for SessionCVO and fetches one page, skipping PageIndex × PageSize rows;
		/// for example, page 2 at size 20 skips 40 rows. The rows are copied into 商品Data and bound.
		/// </summary>
		private void Create商品List()
		{
			var logic = new 商品Logic(SessionLoginUser);

			// count
			var count = logic.Count(SessionCVO);

			// An empty result shows a warning and sends the user back to the search page.
			if (count == 0)
			{
				// messageBox
				MessageAjax.SetWarning("データがありません");

				// transfer
				new PageTransfer("商品Search.aspx").Redirect();
			}

			lbl商品AllCount.Text = count.ToString();
			// A saved page past the last one, after rows were removed, moves to the last page.
			SessionPageInfo.KeepWithin(count);

			var join = new Customer.Common.Logic.Base.Base商品Logic.Join(商品DAO =>
			{
				商品DAO.LeftOuterJoinカテゴリ();
			});

			// list
			var list = logic.Get商品LVOList(SessionCVO, 
                SessionSortInfo, 
                SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, 
                join);

			//データバインド用クラス
			//データをリストに格納
			var listData = new List<商品Data>();

			for (var i = 0; i < list.Count; i++)
			{
				var vo = list[i];
				var data = new 商品Data();
				data.商品_商品ID = vo.商品ID;
				data.商品_商品コード = vo.商品コード;
				data.商品_カテゴリ_カテゴリ名 = vo.カテゴリ.カテゴリ名;

				data.商品_商品名 = vo.商品名;
				data.商品_型番 = vo.型番;
				data.商品_JANコード = vo.JANコード;

				listData.Add(data);
			}

			// property
			dgd商品List.CurrentPageIndex = SessionPageInfo.PageIndex;
			dgd商品List.PageSize = SessionPageInfo.PageSize;
			// The pager is computed from the full count, while only the current page's rows are
			// bound.
			dgd商品List.VirtualItemCount = count;

			dgd商品List.DataSource = listData;
			dgd商品List.DataBind();
		}

		//データバインド用クラス
		private class 商品Data
		{
			public string 商品_商品ID { get; set; }
			public string 商品_商品コード { get; set; }
			public string 商品_カテゴリ_カテゴリ名 { get; set; }
			public string 商品_商品名 { get; set; }
			public string 商品_型番 { get; set; }
			public string 商品_JANコード { get; set; }
		}

		protected void dgd商品List_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			SessionSortInfo.NextOrder(e.SortExpression);
			Create商品List();
		}

		protected void dgd商品List_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			SessionPageInfo.PageIndex = e.NewPageIndex;
			Create商品List();
		}

		/// <summary>
		/// Goes back to the first page, because the old index may not exist at the new size.
		/// </summary>
		protected void uctl商品PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = uctl商品PageSize.Value;
			Create商品List();
		}

		protected void dgd商品List_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			PageUtil.SetDataGridSelectedCssClass(e, dgd商品List, SessionSortInfo);
		}

		protected void dgd商品List_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Header, footer and pager items have ItemIndex -1 and are ignored.
			if (e.Item.ItemIndex == -1)
			{
				return;
			}

		    Session商品VO = null;

            商品Modify.Session商品ID = ((string) e.CommandArgument);

			new PageTransfer("商品Modify.aspx").Redirect();
		}
	}
}
