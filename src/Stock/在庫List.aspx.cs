/*
 * Shows a paged, sortable stock list for the products that match the search conditions held in
 * SessionCVO. It can also download stock data using the same conditions and sort. Sort, paging and
 * conditions all live in session, so they survive postbacks. On the first request the grid's Load
 * handler sets default sort and paging and then calls Create在庫List. Each sort, page, page-size or
 * refresh action changes those session objects and rebuilds the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic.Base;

namespace Fenroto.Logistics.Customer.Web.Stock {
	public partial class 在庫List : BasePage {

		/// <summary>
		/// Created on the first request by dgd在庫List_Load, then changed in place by the sort
		/// handler.
		/// </summary>
		public static SortInfo SessionSortInfo {
			get { return ((SortInfo) HttpContext.Current.Session[SessionKey_SortInfo]); }
			set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
		}
		private static string SessionKey_SortInfo = string.Format("{0}:" + "SortInfo", typeof(在庫List).FullName);

		public static PageInfo SessionPageInfo {
			get { return ((PageInfo) HttpContext.Current.Session[SessionKey_PageInfo]); }
			set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
		}
		private static string SessionKey_PageInfo = string.Format("{0}:" + "PageInfo", typeof(在庫List).FullName);


		/// <summary>
		/// Never assigned here, only read as the conditions for the count, the list and the
		/// download.
		/// </summary>
		public static 商品CVO SessionCVO {
			get { return (商品CVO) HttpContext.Current.Session[SessionKey_CVO]; }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		private static readonly string SessionKey_CVO = string.Format("{0}:" + "CVO", typeof(在庫List).FullName);

		#region イベント

		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;

			} else {
				//リンクボタンのクリック時にバリデーションを実行（検証）させない
				PostBackControlIDList.Add(clbtnダウンロード.ID);
			}
		}


		protected void clbtnダウンロード_Click(object sender, EventArgs e) {
			// The download takes the session conditions and sort but not the paging info.
			在庫ダウンロードLogic downloadLogic = new 在庫ダウンロードLogic("在庫ダウンロード", SessionLoginUser);
			downloadLogic.商品CVO = SessionCVO;
			downloadLogic.SortInfo = SessionSortInfo;
			byte[] bytes = downloadLogic.Process();
			// 出力
			PageUtil.OutputFile(downloadLogic.FileName, bytes);
		}

		protected void clbtn更新_Click(object sender, EventArgs e) {
			Create在庫List();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			PageTransfer transfer = new PageTransfer("在庫Search.aspx");
			transfer.Redirect();
		}

		#endregion

		#region メソッド

		/// <summary>
		/// A control's Load runs after the page's Page_Load, so on the first request the defaults
		/// are set here before the list is built.
		/// </summary>
		protected void dgd在庫List_Load(object sender, EventArgs e) {
			if (IsPostBack) {

			} else {
				// ソートが指定されていない時
				if (SessionSortInfo == null) {
					// The enum value is cast to an index into the grid's Columns, so the default
					// sort is the product code column's SortExpression, ascending.
					SessionSortInfo = new SortInfo(dgd在庫List.Columns[(int)Columns.商品_商品コード].SortExpression, SortOrderType.Ascending);
				}
				// ページング情報
				if (SessionPageInfo == null) {
					// A new PageInfo starts at index 0 with the control's size. An existing one
					// pushes its size back into the control instead.
					SessionPageInfo = new PageInfo(uctl在庫PageSize.Value, 0);
				} else {
					uctl在庫PageSize.Value = SessionPageInfo.PageSize;
				}

				Create在庫List();
			}
		}

		private void Create在庫List() {
			商品Logic 商品Logic = new 商品Logic(SessionLoginUser);

			// 商品在庫数取得
			int 商品_在庫AllCnt = 商品Logic.Count(SessionCVO, true, (商品DAO 商品DAO) => {
				商品DAO.LeftOuterJoin在庫Ex();
			});
			// With no rows, the user gets a warning and is sent back to the search page.
			if (商品_在庫AllCnt == 0) {
				// メッセージ表示
				MessageAjax.SetWarning("データがありません");
				// 在庫Search.aspxに戻る
				PageTransfer transfer = new PageTransfer("在庫Search.aspx");
				transfer.Redirect();
			}
			// 商品件数表示
			lbl在庫AllCount.Text = 商品_在庫AllCnt.ToString();

			// 商品在庫リスト取得 在庫Ex
			List<商品LVO> 商品_在庫LVOList = 商品Logic.Get商品LVOList(SessionCVO, SessionSortInfo
				, SessionPageInfo.PageSize, SessionPageInfo.PageSize * SessionPageInfo.PageIndex, true, (商品DAO 商品DAO) => {
					商品DAO.LeftOuterJoin在庫Ex(true);
				});
			// 表示用VOを作成
			List<在庫Data> 在庫VOList = new List<在庫Data>();
			// The list holds one page, fetched from offset PageSize × PageIndex; for example, size
			// 20 at index 2 skips 40 rows.
			for (int i = 0; i < 商品_在庫LVOList.Count; i++) {
				商品LVO 商品_在庫LVO = 商品_在庫LVOList[i];
				在庫Data 在庫Data = new 在庫Data();
				在庫Data.商品_商品コード = 商品_在庫LVO.商品コード;
				在庫Data.商品_商品名 = 商品_在庫LVO.商品名;
				在庫Data.商品_在庫_状態 = 商品_在庫LVO.在庫Ex.状態Name.名称値1;
				在庫Data.商品_在庫_数量 = 商品_在庫LVO.在庫Ex.数量.ToString();
				在庫Data.商品_在庫_注文数 = 商品_在庫LVO.在庫Ex.注文数.ToString();

				// The orderable count is shown only when the state is 良品, and any other or missing
				// state shows "0".
				if (商品_在庫LVO.在庫Ex.状態.HasValue && 商品_在庫LVO.在庫Ex.状態 == "良品") {
					在庫Data.商品_在庫_注文可能数 = 商品_在庫LVO.在庫Ex.注文可能数.ToString();
				} else {
					在庫Data.商品_在庫_注文可能数 = "0";
				}
				在庫Data.商品_在庫_注残数 = 商品_在庫LVO.在庫Ex.注残数.ToString();
				在庫Data.商品_在庫_発注数 = 商品_在庫LVO.在庫Ex.発注数.ToString();
				在庫Data.最終入庫日 = 商品_在庫LVO.在庫Ex.最終入庫日.ToString("yyyy/MM/dd");
				在庫Data.最終出荷日 = 商品_在庫LVO.在庫Ex.最終出荷日.ToString("yyyy/MM/dd");
				在庫Data.商品_型番 = 商品_在庫LVO.型番;
				在庫VOList.Add(在庫Data);
			}
			// ページング設定
			dgd在庫List.CurrentPageIndex = SessionPageInfo.PageIndex;
			dgd在庫List.PageSize = SessionPageInfo.PageSize;
			// The pager gets the total count here because DataSource holds only the current page.
			dgd在庫List.VirtualItemCount = 商品_在庫AllCnt;
			dgd在庫List.DataSource = 在庫VOList;
			dgd在庫List.DataBind();
		}

		protected void dgd在庫List_SortCommand(object source, DataGridSortCommandEventArgs e) {
			// The clicked column's expression goes to the shared SortInfo, then the list is
			// rebuilt from it.
			SessionSortInfo.NextOrder(e.SortExpression);
			Create在庫List();
		}

		protected void dgd在庫List_PageIndexChanged(object source, DataGridPageChangedEventArgs e) {
			SessionPageInfo.PageIndex = e.NewPageIndex;
			Create在庫List();
		}

		protected void uctl在庫PageSize_SelectedIndexChanged(object sender, EventArgs e) {
			// The index goes back to 0 because the old index may not exist at the new size; with
			// 120 rows, index 5 at size 10 has no match when size 100 gives 2 pages.
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = uctl在庫PageSize.Value;
			Create在庫List();
		}

		protected void dgd在庫List_ItemDataBound(object sender, DataGridItemEventArgs e) {
			PageUtil.SetDataGridSelectedCssClass(e, dgd在庫List, SessionSortInfo);
		}

		#endregion

		#region 表示用VO

		/// <summary>
		/// Every value is stored as a preformatted string, so all formatting happens in
		/// Create在庫List.
		/// </summary>
		private class 在庫Data {

			public string 商品_商品コード { get; set; }
			public string 商品_商品名 { get; set; }
			public string 商品_在庫_状態 { get; set; }
			public string 商品_在庫_数量 { get; set; }
			public string 商品_在庫_注文数 { get; set; }
			public string 商品_在庫_注文可能数 { get; set; }
			public string 商品_在庫_注残数 { get; set; }
			public string 商品_在庫_発注数 { get; set; }
			/// <summary>
			/// 最終入庫日
			/// </summary>
			public string 最終入庫日 { get; set; }
			/// <summary>
			/// 最終出荷日
			/// </summary>
			public string 最終出荷日 { get; set; }
			public string 商品_型番 { get; set; }
		}

		#endregion

		/// <summary>
		/// Members are used as indexes into dgd在庫List.Columns, so their order must match the grid's
		/// column order.
		/// </summary>
		private enum Columns {
			商品_商品コード,
			商品_商品名,
			商品_在庫_状態,
			商品_在庫_数量,
			商品_在庫_注文数,
			商品_在庫_注文可能数,
			商品_在庫_注残数,
			商品_在庫_発注数,
			商品_在庫_最終入庫日,
			商品_在庫_最終出荷日
		}
	}
}
