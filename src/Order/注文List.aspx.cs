/*
 * Shows the orders that match the search conditions held in session as a paged, sortable grid. It
 * also lets the user download them as CSV, open one for modification, register a new one, refresh
 * the list or go back to the search page. Sort, page and condition state are held in session
 * through static properties, so they last across postbacks and visits to other pages. The grid is
 * filled in two queries: Get注文IDList pages the matching orders to get the current page's IDs, then
 * Create注文List reloads those IDs with shipment data and merges the repeated rows of each order.
 * Sort, page and page-size events update the session state and then rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.IO.FileIO;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Customer.Web.Common.Pages;

namespace Fenroto.Logistics.Customer.Web.Order
{
	/// <summary>
	/// 注文一覧画面
	/// </summary>
	public partial class 注文List : BasePage
	{
		#region インナークラス

		// 標準項目を除き、このクラスの定義順がファイル項目となります
		private class 注文Data
		{
			#region プロパティ

			/// <summary>
			/// 注文ID
			/// </summary>
			public string 注文_注文ID { get; set; }

			/// <summary>
			/// 注文コード
			/// </summary>
			public string 注文_注文コード { get; set; }

			/// <summary>
			/// 注文区分名称値
			/// </summary>
			public string 注文_注文区分Name_名称値1 { get; set; }

			/// <summary>
			/// 注文依頼者名
			/// </summary>
			public string 注文_注文依頼主_依頼主名 { get; set; }

			/// <summary>
			/// 荷届先名
			/// </summary>
			public string 注文_注文荷届先_荷届先名 { get; set; }

			/// <summary>
			/// 注文日
			/// </summary>
			public string 注文_注文日 { get; set; }

			/// <summary>
			/// 配達指定日
			/// </summary>
			public string 注文_配達指定日 { get; set; }

			/// <summary>
			/// 注文ステータス名称値
			/// </summary>
			public string 注文_ステータスName_名称値1 { get; set; }

			/// <summary>
			/// 出荷日
			/// </summary>
			public string 注文_出荷_出荷日 { get; set; }

			/// <summary>
			/// 出荷先伝票番号
			/// </summary>
			public string 注文_出荷_出荷伝票_伝票番号 { get; set; }

			/// <summary>
			/// イレギュラー理由
			/// </summary>
			public string 注文_イレギュラー理由 { get; set; }

			/// <summary>
			/// URL
			/// </summary>
			public string NavigateUrl { get; set; }

			#endregion プロパティ
		}

		// 標準項目を除き、注文Dataの定義順となります
		private enum Columns
		{
			/// <summary>
			/// Each value is a DataGrid column index, used both for Columns[...] lookups and for
			/// the merger's compare and merge columns, so the order must follow the grid's column
			/// layout.
			/// </summary>
			注文_注文コード = 0,
			注文_注文区分Name_名称値1,
			注文_注文依頼主_依頼主名,
			注文_注文荷届先_荷届先名,
			注文_注文日,
			注文_配達指定日,
			注文_出荷_出荷日,
			注文_出荷_出荷伝票_伝票番号,
			注文_イレギュラー理由,
			注文_ステータス,
			注文_備考
		}

		// The CSV file's columns: the order's own, which the download reads without joins.
		private enum FileColumns
		{
			注文_注文コード,
			注文_注文区分Name_名称値1,
			注文_注文日,
			注文_配達指定日,
			注文_ステータスName_名称値1,
			注文_イレギュラー理由,
			注文_備考
		}

		#endregion インナークラス

		#region 定数・フィールド

		/// <summary>
		/// Controls declared in the markup; the handlers below read and set them directly.
		/// </summary>
		protected PageSize uctl注文PageSize;
		protected Label lbl注文AllCount;
		protected Label lbl注文CountUnit;
		protected DataGrid dgd注文List;
		protected CoolButton clbtn登録;
		protected CoolButton clbtnダウンロード;
		protected CoolButton clbtn更新;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// Each key is prefixed with the page's full type name, so this page's session entries stay
		/// apart from other pages' entries in the same session.
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(注文List).FullName);
		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(注文List).FullName);
		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(注文List).FullName);
		private static readonly string SessionKey_注文VO = string.Format("{0}:注文VO", typeof(注文List).FullName);

		#endregion 定数・フィールド

		#region プロパティ

		/// <summary>
		/// ソート情報のセッション値
		/// </summary>
		public static SortInfo SessionSortInfo
		{
			get { return (SortInfo)(HttpContext.Current.Session[SessionKey_SortInfo]); }
			set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
		}

		/// <summary>
		/// ページ情報のセッション値
		/// </summary>
		public static PageInfo SessionPageInfo
		{
			get { return (PageInfo)(HttpContext.Current.Session[SessionKey_PageInfo]); }
			set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
		}

		/// <summary>
		/// 注文条件VOのセッション値
		/// </summary>
		public static 注文CVO SessionCVO
		{
			get { return (注文CVO)(HttpContext.Current.Session[SessionKey_CVO]); }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		/// <summary>
		/// 注文VOのセッション値
		/// </summary>
		public static 注文VO Session注文VO
		{
			get { return (注文VO)(HttpContext.Current.Session[SessionKey_注文VO]); }
			set { HttpContext.Current.Session[SessionKey_注文VO] = value; }
		}

		#endregion プロパティ

		#region イベントハンドラ

		/// <summary>
		/// ページロード時の処理
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			// ポストバックの場合
			if (this.IsPostBack)
			{
				// ポストバックでリストのスクロール位置を保持する
				this.MaintainScrollPositionOnPostBack = true;
			}
			// 初回の場合
			else
			{
				// Only on the first load the order-code column's sort expression is set to the
				// first configured order setting, so clicking that header yields a key that
				// Is注文ＩＤソート recognises. The page's Load runs before the grid's Load, so this is
				// set before dgd注文List_Load builds the list.
				dgd注文List.Columns[(int)Columns.注文_注文コード].SortExpression = システム設定Factory.GetInstance().注文表示順序.設定値1;
				// ダウンロードボタンを編集中判定の指定から除外する
				this.PostBackControlIDList.Add(clbtnダウンロード.ID);
			}
		}

		/// <summary>
		/// Clears the held order VO, so the register page starts from an empty order, and records
		/// where that page should return to.
		/// </summary>
		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			Session注文VO = null;
			注文Register.SessionReturnPath = "注文List.aspx";
			new PageTransfer("注文Register.aspx").Redirect();
		}

		protected void clbtnダウンロード_Click(object sender, EventArgs e)
		{
			// SetupSortInfoForModel may set SortOrder to None, so the direction is saved here and
			// put back after the query. It replaces the key with one of the two configured
			// settings, which it still recognises on the next call.
			var order = SessionSortInfo.SortOrder;
			SetupSortInfoForModel(SessionSortInfo);
			// Uses the search conditions directly with null and 0 where the paged query passes
			// page size and offset, so the file covers every matching order rather than the
			// current page.
			var list = new 注文Logic(SessionLoginUser).Get注文LVOList(SessionCVO, SessionSortInfo, null, 0, true);
			SessionSortInfo.SortOrder = order;
			// An empty result shows a warning and writes no file.
			if (list.Count == 0)
			{
				MessageAjax.SetWarning("データがありません");
				return;
			}
			var file = new List<string[]>();
			for (int i = 0; i < list.Count; i++)
			{
				var lvo = list[i];
				// Each row has one slot per FileColumns value (seven), indexed by that enum, so
				// the enum order is the CSV column order.
				var line = new string[EnumUtil.Count(typeof(FileColumns))];
				line[(int)FileColumns.注文_注文コード] = lvo.注文コード;
				line[(int)FileColumns.注文_注文区分Name_名称値1] = lvo.注文区分Name.名称値1;
				line[(int)FileColumns.注文_注文日] = lvo.注文日.ToString("yyyy/MM/dd");
				line[(int)FileColumns.注文_配達指定日] = lvo.配達指定日.ToString("yyyy/MM/dd");
				line[(int)FileColumns.注文_ステータスName_名称値1] = lvo.ステータスName.名称値1;
				line[(int)FileColumns.注文_イレギュラー理由] = lvo.イレギュラー理由;
				line[(int)FileColumns.注文_備考] = lvo.備考;
				file.Add(line);
			}

			string result = null;
			using (var stream = new System.IO.MemoryStream())
			{
				// The rows are written to a memory stream as Shift_JIS, then the stream is rewound
				// and read back with the same encoding to get the text that PageUtil.OutputFile
				// sends.
				var writer = new DelimitedTextWriter(stream) { Encoding = System.Text.Encoding.GetEncoding("Shift_JIS") };
				writer.Output(file);
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("Shift_JIS")))
				{
					result = reader.ReadToEnd();
				}
			}

			// The file name carries the current time down to the minute, as 注文 followed by
			// yyyyMMddHHmm and .csv.
			PageUtil.OutputFile(string.Format("注文{0:yyyyMMddHHmm}.csv", DateTime.Now), result);
		}

		/// <summary>
		/// Rebuilds the list from the current session conditions, sort and page.
		/// </summary>
		protected void clbtn更新_Click(object sender, EventArgs e)
		{
			Create注文List();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer("注文Search.aspx").Redirect();
		}

		/// <summary>
		/// データグリッドのロード時の処理
		/// </summary>
		protected void dgd注文List_Load(object sender, EventArgs e)
		{
			// ポストバックの場合
			if (this.IsPostBack)
			{
				// なにもしない
			}
			// 初回の場合
			else
			{
				// ソート情報がない場合
				if (SessionSortInfo == null)
				{
					// ソート情報作成
					SessionSortInfo = new SortInfo(dgd注文List.Columns[(int)Columns.注文_注文日].SortExpression, SortOrderType.Descend);
				}
				// ページ情報がない場合
				if (SessionPageInfo == null)
				{
					// Without held page info, starts at page index 0 with the page-size control's
					// value. Otherwise the control is set back to the held size.
					SessionPageInfo = new PageInfo(uctl注文PageSize.Value, 0);
				}
				else
				{
					uctl注文PageSize.Value = SessionPageInfo.PageSize;
				}

				// 注文リスト作成
				Create注文List();
			}
		}

		/// <summary>
		/// 注文一覧を作成する
		/// </summary>
		private void Create注文List()
		{
			var logic = new 注文Logic(SessionLoginUser);

			// Counts every order matching the session conditions; this total drives the label, the
			// page clamp and the pager.
			int allCount = logic.Count(SessionCVO, true);
			// With no matching orders, shows a warning and sends the user back to the search page.
			if (allCount == 0)
			{
				MessageAjax.SetWarning("データがありません");
				new PageTransfer("注文Search.aspx").Redirect();
			}
			lbl注文AllCount.Text = allCount.ToString();
			// Passes the total to the held page info before Get注文IDList computes the page's offset
			// from it.
			SessionPageInfo.KeepWithin(allCount);

			// Saves the direction because SetupSortInfoForModel may clear it; it is restored after
			// the rows are built.
			var order = SessionSortInfo.SortOrder;
			SetupSortInfoForModel(SessionSortInfo);
			var 注文IDList = Get注文IDList();
			// The second query is narrowed to the IDs on the current page only, so the join rows
			// it returns belong to those orders.
			var cvo = new 注文CVO() { 注文ID = { In = 注文IDList.ToArray() } };
			var lvoList = logic.Get注文LVOList(cvo, SessionSortInfo, null, 0, true, delegate (注文DAO 注文DAO)
			{
				注文DAO.JoinName();
				注文DAO.Join注文依頼主(false);
				注文DAO.Join注文荷届先(false);
				// The shipment and slip joins happen only in this second query, so an order with
				// several shipments or slips yields several rows, and the merger below folds them
				// together.
				注文DAO.LeftOuterJoin出荷(false).LeftOuterJoin出荷伝票(false);
			});
			var list = new List<注文Data>();
			for (int i = 0; i < lvoList.Count; i++)
			{
				var lvo = lvoList[i];
				var data = new 注文Data()
				{
					注文_注文ID = lvo.注文ID,
					注文_注文コード = lvo.注文コード,
					注文_注文区分Name_名称値1 = lvo.注文区分Name.名称値1,
					注文_注文依頼主_依頼主名 = lvo.注文依頼主.依頼者名,
					注文_注文荷届先_荷届先名 = lvo.注文荷届先.荷届先名,
					注文_注文日 = lvo.注文日.ToString("yyyy/MM/dd"),
					注文_配達指定日 = lvo.配達指定日.ToString("yyyy/MM/dd"),
					注文_ステータスName_名称値1 = lvo.ステータスName.名称値1
				};
				// Irregular reason and remark are shown in one cell. A null reason shows the
				// remark, a null remark shows the reason, and two values are joined with no
				// separator, so "A" and "B" become "AB".
				if (lvo.イレギュラー理由 == null)
				{
					data.注文_イレギュラー理由 = lvo.備考;
				}
				else if (lvo.備考 == null)
				{
					data.注文_イレギュラー理由 = lvo.イレギュラー理由;
				}
				else
				{
					data.注文_イレギュラー理由 = lvo.イレギュラー理由 + lvo.備考;
				}
				// Ship date and slip number are filled only when the status text equals that
				// literal; for other statuses they stay null.
				if (lvo.ステータス == "出荷済")
				{
					data.注文_出荷_出荷伝票_伝票番号 = lvo.出荷.出荷伝票.伝票番号;
					data.注文_出荷_出荷日 = lvo.出荷.出荷日.ToString("yyyy/MM/dd");
				}

				// When the carrier ID equals that literal, the row gets a link to the inquiry
				// page. The link carries the slip number under the query-string key that page
				// defines.
				if (lvo.運送事業者ID == "ヤマト運輸")
				{
					data.NavigateUrl = string.Format("~/Common/Pages/問い合わせヤマト運輸.aspx?{0}={1}", 問い合わせヤマト運輸.QueryStringKey_伝票番号, lvo.出荷.出荷伝票.伝票番号);
				}
				list.Add(data);
			}
			// Restores the saved direction so the session keeps the user's order for the header
			// highlight and the next NextOrder call.
			SessionSortInfo.SortOrder = order;

			// Nine columns are compared and merged. The slip-number and remark columns are passed
			// to neither call.
			var merger = GetDataGridMerger(dgd注文List, allCount, SessionPageInfo, list);
			merger.AddCompareColumn((int)Columns.注文_注文コード);
			merger.AddCompareColumn((int)Columns.注文_注文区分Name_名称値1);
			merger.AddCompareColumn((int)Columns.注文_注文依頼主_依頼主名);
			merger.AddCompareColumn((int)Columns.注文_注文荷届先_荷届先名);
			merger.AddCompareColumn((int)Columns.注文_注文日);
			merger.AddCompareColumn((int)Columns.注文_配達指定日);
			merger.AddCompareColumn((int)Columns.注文_出荷_出荷日);
			merger.AddCompareColumn((int)Columns.注文_ステータス);
			merger.AddCompareColumn((int)Columns.注文_イレギュラー理由);
			merger.AddMergeColumn((int)Columns.注文_注文コード);
			merger.AddMergeColumn((int)Columns.注文_注文区分Name_名称値1);
			merger.AddMergeColumn((int)Columns.注文_注文依頼主_依頼主名);
			merger.AddMergeColumn((int)Columns.注文_注文荷届先_荷届先名);
			merger.AddMergeColumn((int)Columns.注文_注文日);
			merger.AddMergeColumn((int)Columns.注文_配達指定日);
			merger.AddMergeColumn((int)Columns.注文_出荷_出荷日);
			merger.AddMergeColumn((int)Columns.注文_ステータス);
			merger.AddMergeColumn((int)Columns.注文_イレギュラー理由);
			merger.Merge();
		}

		/// <summary>
		/// DataGridMergerインスタンスを取得する
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="dataGrid"></param>
		/// <param name="allCount"></param>
		/// <param name="pageInfo"></param>
		/// <param name="dataList"></param>
		/// <returns></returns>
		private DataGridMerger GetDataGridMerger<T>(DataGrid dataGrid, int allCount, PageInfo pageInfo, List<T> dataList)
		{
			var merger = new DataGridMerger(dataGrid);
			// Counts pages from the order total. For example, 45 orders at 20 a page gives
			// ceil(2.25) = 3 pages, so maxPageIndex is 2.
			int maxPageIndex = (int)Math.Ceiling(allCount / (double)pageInfo.PageSize) - 1;
			dataGrid.CurrentPageIndex = pageInfo.PageIndex;
			// The grid page size is the number of rows actually built, which may be more than the
			// chosen page size when join rows repeat an order. VirtualItemCount is that row count
			// times the page count, so with 23 rows and 3 pages the pager shows 69 items, 23 to a
			// page, still 3 pages.
			dataGrid.PageSize = dataList.Count;
			dataGrid.VirtualItemCount = dataList.Count * (maxPageIndex + 1);
			dataGrid.DataSource = dataList;
			dataGrid.DataBind();
			return merger;
		}

		/// <summary>
		/// データグリッドのソート時の処理
		/// </summary>
		protected void dgd注文List_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// Updates the held sort info from the clicked header's expression, then rebuilds.
			SessionSortInfo.NextOrder(e.SortExpression);

			// 注文リスト作成
			Create注文List();
		}

		/// <summary>
		/// データグリッドのページ切り替え時の処理
		/// </summary>
		protected void dgd注文List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// Stores the new index in session, so it also applies when the user later returns to
			// this page.
			SessionPageInfo.PageIndex = e.NewPageIndex;

			// 注文リスト作成
			Create注文List();
		}

		protected void uctl注文PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new page size starts again from the first page, since the old index may no longer
			// exist.
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = uctl注文PageSize.Value;

			// 注文リスト作成
			Create注文List();
		}

		/// <summary>
		/// Runs for each bound item and marks the column that matches the held sort info.
		/// </summary>
		protected void dgd注文List_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// ソートカラム強調
			PageUtil.SetDataGridSelectedCssClass(e, dgd注文List, SessionSortInfo);
		}

		/// <summary>
		/// Header and footer items have ItemIndex -1 and open nothing. For a data row, the command
		/// argument is the order ID passed to the modify page.
		/// </summary>
		protected void dgd注文List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// ヘッダもしくはフッタの場合
			if (e.Item.ItemIndex == -1)
			{
				// なにもしない
				return;
			}

			Session注文VO = null;
			注文Modify.Session注文ID = (string)e.CommandArgument;
			new PageTransfer("注文Modify.aspx").Redirect();
		}

		/// <summary>
		/// Join setup for the paged ID query. It leaves out the shipment and slip joins, so each
		/// order gives one row and the page size counts orders.
		/// </summary>
		private static void Join(注文DAO 注文DAO)
		{
			注文DAO.JoinName();
			注文DAO.Join注文依頼主(false);
			注文DAO.Join注文荷届先(false);
		}

		private List<string> Get注文IDList()
		{
			var list = new List<string>();
			var logic = new 注文Logic(SessionLoginUser);
			// Takes PageSize orders after skipping PageIndex × PageSize; for example, page index 2
			// at size 20 skips 40 and takes the next 20.
			var lvoList = logic.Get注文LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true, Join);
			foreach (var lvo in lvoList)
			{
				list.Add(lvo.注文ID);
			}
			return list;
		}

		/// <summary>
		/// Changes only an order-ID sort. Ascending uses the first configured setting and anything
		/// else uses the second, and the order-code column gets the same expression. SortOrder
		/// becomes None, so the key alone carries the direction, and callers save and restore
		/// SortOrder around this call.
		/// </summary>
		private void SetupSortInfoForModel(SortInfo sortInfo)
		{
			//注文ＩＤでソートがされた場合
			if (Is注文ＩＤソート(sortInfo.SortKey) == false) return;
			//昇順の場合
			if (sortInfo.SortOrder == SortOrderType.Ascend)
			{
				sortInfo.SortKey = システム設定Factory.GetInstance().注文表示順序.設定値1;
				//DataSetには昇降順が指定されているので画面に表示されている部分も昇順（▲）に固定
				dgd注文List.Columns[(int)Columns.注文_注文コード].SortExpression = システム設定Factory.GetInstance().注文表示順序.設定値1;
			}
			else
			{
				sortInfo.SortKey = システム設定Factory.GetInstance().注文表示順序.設定値2;
				//DataSetには昇降順が指定されているので画面に表示されている部分も降順（▼）に固定
				dgd注文List.Columns[(int)Columns.注文_注文コード].SortExpression = システム設定Factory.GetInstance().注文表示順序.設定値2;
			}
			sortInfo.SortOrder = SortOrderType.None;

		}
		/// <summary>
		/// True only when the expression equals one of the two configured order-display settings.
		/// </summary>
		private bool Is注文ＩＤソート(string sortExpression)
		{
			return システム設定Factory.GetInstance().注文表示順序.設定値1.Equals(sortExpression) ||
				   システム設定Factory.GetInstance().注文表示順序.設定値2.Equals(sortExpression);
		}
		#endregion イベントハンドラ
	}
}
