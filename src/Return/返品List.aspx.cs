/*
 * Shows a paged, sortable grid of returns that match search criteria kept in session, with
 * download, refresh, back and per-row links to the edit page. Criteria, sort order and paging live
 * in session under keys built from this class's full name, so they survive postbacks. On first
 * load the grid's Load handler seeds the default sort and paging and then builds the list. Every
 * rebuild runs through Create返品List: it counts matches, fetches the current page's IDs, re-reads
 * those rows with related tables joined, flattens them into Data rows and binds them. The sort,
 * page, page-size and refresh handlers each update session state before rebuilding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Common.Data;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.Return
{
	public class 返品List : BasePage
	{
		protected Fenroto.Common.Web.UI.Misc.PageSize uctl返品PageSize;
		protected Label lbl返品AllCount;
		protected Label lbl返品CountUnit;
		protected DataGrid dgd返品List;
		protected CoolButton clbtnダウンロード;
		protected CoolButton clbtn更新;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// The key is the page's full type name plus a suffix, so it stays apart from other pages'
		/// session entries of the same kind.
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof (Return.返品List).FullName);

		public static SortInfo SessionSortInfo
		{
			get { return (SortInfo) HttpContext.Current.Session[SessionKey_SortInfo]; }
			set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
		}

		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof (Return.返品List).FullName);

		public static PageInfo SessionPageInfo
		{
			get { return (PageInfo) HttpContext.Current.Session[SessionKey_PageInfo]; }
			set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
		}

		private static readonly string SessionKey_CVO
			= string.Format("{0}:CVO", typeof (返品List).FullName);

		/// <summary>
		/// Search criteria used for counting, paging and download; this page reads it but never
		/// assigns it.
		/// </summary>
		public static 返品CVO SessionCVO
		{
			get { return (返品CVO) HttpContext.Current.Session[SessionKey_CVO]; }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		#region 列挙型

		/// <summary>
		/// Values match the DataGrid's column positions; only 返品_返品日 is used here, to read that
		/// column's SortExpression for the default sort.
		/// </summary>
		private enum Columns
		{
			返品_返品名 = 0,
			返品_出荷_注文_注文コード = 1,
			返品_出荷_注文_注文区分Name_名称値1 = 2,
			返品_出荷_注文_注文荷届先_荷届先名 = 3,
			返品_出荷_注文_注文日 = 4,
			返品_出荷_注文_出荷_出荷日 = 5,
			返品_出荷_出荷伝票_伝票番号 = 6,
			返品_返品日 = 7,
			返品_伝票番号 = 8,
			返品_返品理由Name_名称値1 = 9,
		}

		#endregion

		#region データソースVO
		/// <summary>
		/// Flat, string-only row bound to the grid; dates are already formatted as yyyy/MM/dd when
		/// it is filled.
		/// </summary>
		private class Data
		{
			public string 返品_返品ID { get; set; }
			public string 返品_返品名 { get; set; }
			public string 返品_出荷_注文_注文コード { get; set; }
			public string 返品_出荷_注文_注文区分Name_名称値1 { get; set; }
			public string 返品_出荷_注文_注文荷届先_荷届先名 { get; set; }
			public string 返品_出荷_注文_注文日 { get; set; }
			public string 返品_出荷_出荷日 { get; set; }
			public string 返品_出荷_注文_出荷_出荷日 { get; set; }
			public string 返品_出荷_出荷伝票_伝票番号 { get; set; }
			public string 返品_返品日 { get; set; }
			public string 返品_伝票番号 { get; set; }
			public string 返品_返品理由Name_名称値1 { get; set; }
		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (this.IsPostBack)
			{
				// Keeps the reader's scroll position when sort, paging or row commands post back.
				MaintainScrollPositionOnPostBack = true;
			}
			else
			{
				PostBackControlIDList.Add(clbtnダウンロード.ID);
			}
		}

		#region ダウンロードボタン
		protected void clbtnダウンロード_Click(object sender, EventArgs e)
		{
			// The download logic is given the session criteria and sort but no paging, so its
			// output is not limited to the visible page.
			返品ダウンロードLogic logic = new 返品ダウンロードLogic("返品ダウンロード", SessionLoginUser, null);
			logic.返品CVO = SessionCVO;
			logic.SortInfo = SessionSortInfo;
			byte[] byteArray = logic.Process();
			
			// Sends the generated bytes to the client under the file name chosen by the logic.
			PageUtil.OutputFile(logic.FileName, byteArray);

			返品Logic dao = new 返品Logic(SessionLoginUser, null);
			List<返品LVO> LVOList = dao.Get返品LVOList(SessionCVO, SessionSortInfo, null, 0, true,
				(返品DAO 返品DAO) =>
				{
					返品DAO
						.JoinName();

					返品DAO
						.Join返品明細(false, null)
						.Join出荷明細(false, null)
						.Join注文明細(false, null)
						.Join商品(false, null);

					出荷DAO 出荷 = 返品DAO
						.Join返品対象出荷(false, null)
						.Join出荷(false, null);

					注文DAO 注文 = 出荷.Join注文(true, null);
					注文.JoinName();
					注文.Join注文荷届先(false, null);

					出荷.Join出荷伝票(false, null);
				});

			if (LVOList.Count == 0)
			{
				MessageAjax.SetWarning("データがありません");
			}
			else
			{
				List<string[]> list = new List<string[]>();

				foreach (返品LVO 返品 in LVOList)
				{
					string[] arr = new string[]
                            {
                            	返品.返品対象出荷.出荷.注文.注文コード,
                            	返品.返品対象出荷.出荷.注文.注文日.ToString("yyyy/MM/dd"),
								返品.返品対象出荷.出荷.注文.注文区分Name.名称値1,
								返品.返品対象出荷.出荷.出荷日.ToString("yyyy/MM/dd"),
								返品.返品明細.出荷明細.注文明細.商品.商品コード,
								返品.返品明細.出荷明細.数量.ToString(),
								返品.返品日.ToString("yyyy/MM/dd"),
                            	返品.返品理由Name.名称値1,
								返品.返品明細.数量.ToString(),
								返品.ステータスName.名称値1,
                            };
					list.Add(arr);
				}
			}


		}


		#endregion

		#region 更新ボタン
		protected void clbtn更新_Click(object sender, System.EventArgs e)
		{
			Create返品List();
		}
		#endregion

		#region 戻るボタン
		protected void clbtn戻る_Click(object sender, System.EventArgs e)
		{
			new PageTransfer("返品Search.aspx").Redirect();
		}
		#endregion

		#region 返品一覧作成
		protected void dgd返品List_Load(object sender, EventArgs e)
		{
			if (this.IsPostBack)
			{
			}
			else
			{
				if (SessionSortInfo == null)
				{
					// Without a stored sort, the list starts ordered by return date, newest first.
					SessionSortInfo = new SortInfo(dgd返品List.Columns[(int)Columns.返品_返品日].SortExpression, SortOrderType.Desc);
				}
				if (SessionPageInfo == null)
				{
					// First visit takes the page size from the selector; otherwise the selector is
					// restored from the stored size so both agree.
					SessionPageInfo = new PageInfo(uctl返品PageSize.Value, 0);
				}
				else
				{
					uctl返品PageSize.Value = SessionPageInfo.PageSize;
				}
				Create返品List();
			}
		}

		private void Create返品List()
		{
			返品Logic logic = new 返品Logic(SessionLoginUser, null);
			int count;
			// The total is read before paging; it drives the count label and the pager's page
			// count.
			count = logic.Count(SessionCVO, true);
			if (count == 0)
			{
				MessageAjax.SetWarning("データがありません");
				new PageTransfer("返品Search.aspx").Redirect();
			}
			lbl返品AllCount.Text = count.ToString();

			// Two-step read: first the IDs on the current page (paged and sorted), then the full
			// rows for only those IDs.
			List<string> 返品IDList = Get返品IDList();

			返品CVO cvo = new 返品CVO();
			cvo.返品ID.In = 返品IDList.ToArray();

			// A null limit with offset 0 loads every row in the ID list, and passing the session
			// sort keeps the same order as the paged ID query.
			List<返品LVO> LVOList = logic.Get返品LVOList(cvo, SessionSortInfo, null, 0, true, Join);

			List<Data> dataList = new List<Data>();
			for (int i = 0; i < LVOList.Count; i++)
			{
				返品LVO 返品LVO = LVOList[i];
				Data data =
					new Data
					{
						返品_返品ID = 返品LVO.返品ID,
						返品_返品名 = 返品LVO.返品名,
						返品_出荷_注文_注文コード = 返品LVO.返品対象出荷.出荷.注文.注文コード,
						返品_出荷_注文_注文区分Name_名称値1 = 返品LVO.返品対象出荷.出荷.注文.注文区分Name.名称値1,
						返品_出荷_注文_注文荷届先_荷届先名 = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.荷届先名,
						返品_出荷_注文_注文日 = 返品LVO.返品対象出荷.出荷.注文.注文日.ToString("yyyy/MM/dd"),
						返品_出荷_出荷日 = 返品LVO.返品対象出荷.出荷.出荷日.ToString("yyyy/MM/dd"),
						返品_返品理由Name_名称値1 = 返品LVO.返品理由Name.名称値1,
						返品_出荷_出荷伝票_伝票番号 = 返品LVO.返品対象出荷.出荷.出荷伝票.伝票番号,
						返品_返品日 = 返品LVO.返品日.ToString("yyyy/MM/dd"),
						返品_出荷_注文_出荷_出荷日 = 返品LVO.返品対象出荷.出荷.出荷日.ToString("yyyy/MM/dd"),
						返品_伝票番号 = 返品LVO.返品対象出荷.伝票番号,				
					};
				dataList.Add(data);
			}
			DataGridMerger dgdMerger = GetDataGridMerger(dgd返品List, count, SessionPageInfo, dataList);
			dgdMerger.Merge();
		}


		private DataGridMerger GetDataGridMerger<T>(DataGrid dataGrid, int allCount, PageInfo pageInfo, List<T> dataList)
		{
			DataGridMerger dataGridMerger = new DataGridMerger(dataGrid);

			// Example: 45 matches at page size 20 gives Ceiling(2.25) = 3, so maxPageIndex is 2.
			int maxPageIndex = (int)Math.Ceiling((double)allCount / pageInfo.PageSize) - 1;
			dataGrid.CurrentPageIndex = pageInfo.PageIndex;
			// The grid's page size is set to the rows actually loaded, and VirtualItemCount is
			// that size times the page count, so the grid always shows maxPageIndex + 1 pages.
			// Example: 20 rows gives 60 and 5 rows gives 15, both 3 pages.
			dataGrid.PageSize = dataList.Count;
			dataGrid.VirtualItemCount = dataList.Count * (maxPageIndex + 1);

			dataGrid.DataSource = dataList;
			dataGrid.DataBind();

			return dataGridMerger;
		}
		#endregion

		#region dgd返品List：SortCommand
		protected void dgd返品List_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// The stored SortInfo is updated in place for the clicked column, then the list is
			// rebuilt with it.
			SessionSortInfo.NextOrder(e.SortExpression);
			Create返品List();
		}
		#endregion

		#region dgd返品List：PageIndexChanged
		protected void dgd返品List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// Only the index changes; the page size stays as stored.
			SessionPageInfo.PageIndex = e.NewPageIndex;
			Create返品List();
		}
		#endregion

		#region uctl返品PageSize：SelectedIndexChanged
		protected void uctl返品PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index goes back to 0 because the old index may not exist at the new size.
			// Example: page index 5 at size 10 with 60 rows has no page at size 50, where only
			// indices 0 and 1 exist.
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = uctl返品PageSize.Value;
			Create返品List();
		}
		#endregion

		#region dgd返品List：ItemDataBound
		protected void dgd返品List_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Styling uses the current sort info, so it reflects the column and direction in
			// effect.
			PageUtil.SetDataGridSelectedCssClass(e, dgd返品List, SessionSortInfo);
		}
		#endregion

		#region dgd返品List：ItemCommand
		protected void dgd返品List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Header, footer and pager items have ItemIndex -1 and carry no return ID.
			if (e.Item.ItemIndex == -1)
			{
				return;
			}

			// The command argument is the row's return ID, passed to the edit page as a
			// query-string value.
			string key = (string)e.CommandArgument;
			new PageTransfer("返品Modify.aspx")
				.AddParameter(返品Modify.QueryStringKey_返品ID, key)
				.Redirect();
		}
		#endregion

		#region FKテーブル読み込み指定

		/// <summary>
		/// Passed as the join callback to both list queries, so the ID fetch and the row fetch load
		/// the same related data the grid reads.
		/// </summary>
		private static void Join(返品DAO 返品DAO)
		{
			返品DAO
				.JoinName();

			出荷DAO 出荷 = 返品DAO
				.Join返品対象出荷(false, null)
				.Join出荷(false, null);

			出荷
				.Join注文(true, null)
				.Join注文荷届先();

			出荷
				.Join出荷伝票();
		}

		#endregion

		#region 返品入力で検索した返品IDリスト
		private List<string> Get返品IDList()
		{
			List<string> 返品IDList = new List<string>();
			返品Logic dao = new 返品Logic(SessionLoginUser, null);

			List<返品LVO> LVOList;
			// The offset is PageIndex × PageSize; for example, index 2 at size 20 skips 40 rows
			// and takes the next 20.
			LVOList = dao.Get返品LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true, Join);
			foreach (返品LVO 返品LVO in LVOList)
			{
				返品IDList.Add(返品LVO.返品ID);
			}
			return 返品IDList;
		}
		#endregion
	}
}
