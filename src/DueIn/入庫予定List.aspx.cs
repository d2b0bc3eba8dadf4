/*
 * Lists inbound schedules (入庫予定) that match the search condition held in SessionCVO, as a paged,
 * sortable grid with buttons to register, refresh and go back to search. Like the other list
 * pages, it keeps sort order, paging, the condition and a record object in session entries keyed
 * by the class's full name. The first load seeds sort by scheduled date descending and the page
 * size. Create入庫予定List then counts matches, fetches one page through the join delegate join入庫予定,
 * formats the dates and binds the result. Grid and button events change the session state and
 * rebuild through the same method; leaving for the register or modify screen clears Session入庫予定VO
 * first.
 */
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
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.DueIn
{
	/// <summary>
	/// 入庫予定一覧[入庫予定List.aspx] の処理を行います。(codebehind <asp:Content ContentPlaceHolderID="cph_aspx_cs" runat="server"> の中身)
	/// </summary>
	public class 入庫予定List : BasePage
	{
		protected Fenroto.Common.Web.UI.Misc.PageSize uctl入庫予定PageSize;
		protected System.Web.UI.WebControls.Label lbl入庫予定AllCount;
		protected System.Web.UI.WebControls.Label lbl入庫予定CountUnit;
		/// <summary>
		/// The grid gets one page of rows at a time, plus the total count, from Create入庫予定List.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid dgd入庫予定List;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
		/// <summary>
		/// Rebuilds the list from the current session state, so the grid shows data again without
		/// changing the condition, sort or page.
		/// </summary>
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn更新;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;

		/// <summary>列挙　ｾﾙの並び＝DataBoundColumn順になっていること</summary>
		private enum Columns
		{
			/// <summary>
			/// The numeric values index dgd入庫予定List.Columns and must follow the bound-column order.
			/// 入庫予定_予定日 is index 3 and gives the default sort expression.
			/// </summary>
			入庫予定_入庫予定コード,
			入庫予定_仕入先_仕入先名,
			入庫予定_発注日,
			入庫予定_予定日,
			入庫予定_ステータス,
		}

		/// <summary>
		/// 一覧リンク用データ
		/// </summary>
		private class 入庫予定Data
		{
			#region フィールド
			/// <summary>
			/// The ID is not one of the Columns entries. It is kept alongside the visible values
			/// for use by the row.
			/// </summary>
			private string m入庫予定ID;
			private string m入庫予定コード;
			private string m仕入先名;
			private string m発注日;
			private string m予定日;
			/// <summary>
			/// Holds the status display name taken from the LVO's ステータスName, not a status code.
			/// </summary>
			private string mステータス名称値1;
			#endregion

			#region プロパティ

			/// <summary>
			/// 入庫予定.入庫予定ID
			/// </summary>
			public string 入庫予定_入庫予定ID
			{
				set { this.m入庫予定ID = value; }
				get { return this.m入庫予定ID; }
			}

			/// <summary>
			/// 入庫予定_入庫予定コード
			/// </summary>
			public string 入庫予定_入庫予定コード
			{
				set { this.m入庫予定コード = value; }
				get { return this.m入庫予定コード; }
			}

			/// <summary>
			/// 入庫予定.仕入先.仕入先名
			/// </summary>
			public string 入庫予定_仕入先_仕入先名
			{
				set { this.m仕入先名 = value; }
				get { return this.m仕入先名; }
			}

			/// <summary>
			/// 入庫予定.発注日
			/// </summary>
			public string 入庫予定_発注日
			{
				set { this.m発注日 = value; }
				get { return this.m発注日; }
			}

			/// <summary>
			/// 入庫予定.予定日
			/// </summary>
			public string 入庫予定_予定日
			{
				set { this.m予定日 = value; }
				get { return this.m予定日; }
			}

			/// <summary>
			/// 入庫予定.ステータス.名称値1
			/// </summary>
			public string 入庫予定_ステータス_名称値1
			{
				set { this.mステータス名称値1 = value; }
				get { return this.mステータス名称値1; }
			}
			#endregion

			#region コンストラクタ

			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			public 入庫予定Data()
			{
			}
			#endregion
		}

		/// <summary>
		/// セッション：一覧情報のキー　並べ替え
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(入庫予定List).FullName);

		/// <summary>
		/// 一覧情報（並べ替え）のセッション取得・設定用プロパティ
		/// </summary>
		public static SortInfo SessionSortInfo
		{
			get
			{
				// Null until the first non-postback load seeds it, or after another screen assigns
				// null.
				return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_SortInfo] = value;
			}
		}

		/// <summary>
		/// セッション：一覧情報のキー　ページ
		/// </summary>
		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(入庫予定List).FullName);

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
		/// セッション：抽出条件情報のキー
		/// </summary>
		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(入庫予定List).FullName);

		/// <summary>
		/// 抽出条件情報
		/// </summary>
		public static Fenroto.Logistics.Customer.Common.Orm.入庫予定CVO SessionCVO
		{
			get
			{
				// This page only reads the condition. When it is null, null is passed as-is to
				// both Count and the list fetch.
				return (Fenroto.Logistics.Customer.Common.Orm.入庫予定CVO)HttpContext.Current.Session[SessionKey_CVO];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_CVO] = value;
			}
		}

		/// <summary>
		/// セッション：入庫予定のキー
		/// </summary>
		private static readonly string SessionKey_入庫予定VO = string.Format("{0}:入庫予定VO", typeof(入庫予定List).FullName);

		/// <summary>
		/// 入庫予定
		/// </summary>
		public static Fenroto.Logistics.Customer.Common.Orm.入庫予定VO Session入庫予定VO
		{
			get
			{
				// This page only clears this value, before leaving for the register or modify
				// screen.
				return (Fenroto.Logistics.Customer.Common.Orm.入庫予定VO)HttpContext.Current.Session[SessionKey_入庫予定VO];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_入庫予定VO] = value;
			}
		}

		/// <summary>
		/// 結合条件用インスタンス
		/// </summary>
		private static 入庫予定Logic.Join join入庫予定 = delegate(入庫予定DAO 入庫予定DAO)
		{
			// The delegate is static, so one instance is shared by all requests. It is passed to
			// Get入庫予定LVOList so the fetched rows carry the supplier data read in the row loop.
			入庫予定DAO.JoinName();
			入庫予定DAO.LeftOuterJoin仕入先(false);
		};

		/// <summary>
		/// [Page内共通処理]
		///  Pageの Page_Load() を処理します。<para />
		///  ※BasePage派生クラスでのみ使用可能です。
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// PostBeck(画面移動)時は"true"にすることでスクロールポジションを記憶するように設定
			if (IsPostBack) MaintainScrollPositionOnPostBack = true;
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtn登録へ、OnClick= で指定されています。
		/// </summary>
		protected void clbtn登録_Click(object sender, System.EventArgs e)
		{
			// 入庫予定.登録画面
			Session入庫予定VO = null;
			// Tells the register screen where to return when it finishes.
			入庫予定Register.SessionReturnPath = "入庫予定List.aspx";

			PageTransfer pageTransfer = new PageTransfer("入庫予定Register.aspx");
			pageTransfer.Redirect();
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtn更新へ、OnClick= で指定されています。
		/// </summary>
		protected void clbtn更新_Click(object sender, System.EventArgs e)
		{
			// 入庫予定一覧の更新
			Create入庫予定List();
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtn戻るへ、OnClick= で指定されています。
		/// </summary>
		protected void clbtn戻る_Click(object sender, System.EventArgs e)
		{
			// 遷移元に戻す（入庫予定一覧の検索条件を保持）
			PageTransfer pageTransfer = new PageTransfer("入庫予定Search.aspx");
			// Nothing here clears SessionCVO, so the search screen can still read the last
			// condition.
			pageTransfer.Redirect();
		}

		/// <summary>
		/// 入庫予定一覧の初期化
		/// </summary>
		protected void dgd入庫予定List_Load(object sender, System.EventArgs e)
		{
			// Postbacks rely on the event handlers to rebuild the list; only the first request
			// seeds state and loads.
			if (IsPostBack) return;

			// 並べ替え情報
			if (SessionSortInfo == null) SessionSortInfo = new SortInfo(this.dgd入庫予定List.Columns[(int)Columns.入庫予定_予定日].SortExpression, SortOrderType.Desc);

			// ページング情報
			if (SessionPageInfo == null)
				SessionPageInfo = new PageInfo(this.uctl入庫予定PageSize.Value, 0);
			else
				this.uctl入庫予定PageSize.Value = SessionPageInfo.PageSize;

			// 一覧
			Create入庫予定List();
		}

		/// <summary>
		/// 入庫予定一覧の作成
		/// </summary>
		private void Create入庫予定List()
		{
			// The logic object is bound to the session's login user.
			入庫予定Logic 入庫予定Logic = new 入庫予定Logic(SessionLoginUser);

			// 一覧 ※件数取得
			int count = 入庫予定Logic.Count(SessionCVO, true);

			// 表示データがない場合
			if (count == 0)
			{
				// With no matches, the user is warned and sent back to the search screen so the
				// condition can be changed.
				MessageAjax.SetWarning("データがありません");
				PageTransfer pageTransfer = new PageTransfer("入庫予定Search.aspx");
				pageTransfer.Redirect();
			}

			// 検索件数
			this.lbl入庫予定AllCount.Text = count.ToString();
			// A saved page past the last one, after rows were removed, moves to the last page.
			SessionPageInfo.KeepWithin(count);

			// 一覧 ※明細取得
			List<入庫予定LVO> 入庫予定LVOList = 入庫予定Logic.Get入庫予定LVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, join入庫予定);

			// 一覧表示値編集
			List<入庫予定Data> 入庫予定DataList = new List<入庫予定Data>();
			// Each page fetch starts at PageIndex × PageSize. For example, index 1 at size 50
			// starts after 50 rows.
			for (int loopCount = 0; loopCount < 入庫予定LVOList.Count; loopCount++)
			{
				入庫予定LVO 入庫予定LVO = 入庫予定LVOList[loopCount];

				入庫予定Data 入庫予定Data = new 入庫予定Data();
				入庫予定Data.入庫予定_入庫予定ID = 入庫予定LVO.入庫予定ID;
				入庫予定Data.入庫予定_入庫予定コード = 入庫予定LVO.入庫予定コード;
				// The supplier object read here is the one filled by LeftOuterJoin仕入先 in join入庫予定.
				入庫予定Data.入庫予定_仕入先_仕入先名 = 入庫予定LVO.仕入先.仕入先名;
				// In .NET format strings the "/" stands for the current culture's date separator,
				// so the result is a four-digit year, two-digit month and two-digit day joined by
				// that separator.
				入庫予定Data.入庫予定_発注日 = 入庫予定LVO.発注日.ToString("yyyy/MM/dd");
				入庫予定Data.入庫予定_予定日 = 入庫予定LVO.予定日.ToString("yyyy/MM/dd");
				入庫予定Data.入庫予定_ステータス_名称値1 = 入庫予定LVO.ステータスName.名称値1;

				入庫予定DataList.Add(入庫予定Data);
			}


			// 一覧の設定
			this.dgd入庫予定List.CurrentPageIndex = SessionPageInfo.PageIndex;
			// The grid gets page settings and VirtualItemCount apart from the bound rows, so its
			// pager covers all matches while only this page is bound.
			this.dgd入庫予定List.PageSize = SessionPageInfo.PageSize;
			// 件数設定（ＳＱＬ取得結果の件数）
			this.dgd入庫予定List.VirtualItemCount = count;
			// データソース設定（ＳＱＬ取得結果）
			this.dgd入庫予定List.DataSource = 入庫予定DataList;
			// データバインド
			this.dgd入庫予定List.DataBind();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgd入庫予定ListのOnSortCommand= で指定されています。
		/// </summary>
		protected void dgd入庫予定List_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// 並び順の更新
			SessionSortInfo.NextOrder(e.SortExpression);
			// 一覧更新
			Create入庫予定List();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgd入庫予定ListのOnPageIndexChanged= で指定されています。
		/// </summary>
		protected void dgd入庫予定List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// ページングの更新
			SessionPageInfo.PageIndex = e.NewPageIndex;
			// 一覧更新
			Create入庫予定List();
		}

		/// <summary>
		/// [Control共通処理]
		///  uctl入庫予定PageSizeへ、OnSelectedIndexChanged= で指定されています。
		/// </summary>
		protected void uctl入庫予定PageSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ページングの更新
			SessionPageInfo.PageIndex = 0;
			// The index goes back to 0 before the size changes, because the old index can lie past
			// the last page at the new size.
			SessionPageInfo.PageSize = this.uctl入庫予定PageSize.Value;
			// 一覧更新
			Create入庫予定List();
		}

		/// <summary>
		/// [Control共通処理]
		///  dgd入庫予定ListへOnItemDataBound= で指定されています。
		/// </summary>
		protected void dgd入庫予定List_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Uses the session sort info so the sorted column can be marked as each item binds.
			PageUtil.SetDataGridSelectedCssClass(e, this.dgd入庫予定List, SessionSortInfo);
		}
		/// <summary>
		/// [Control共通処理]
		///  dgd入庫予定ListへOnItemCommand= で指定されています。
		/// </summary>
		protected void dgd入庫予定List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// Header, footer and pager items report ItemIndex -1, so sort clicks in the header
			// never open the modify screen.
			if (e.Item.ItemIndex == -1) return;

			// 入庫予定.修正画面へ遷移
			Session入庫予定VO = null;
			// The modify page receives the row's ID through its static session property.
			// CommandArgument must hold a string, or the cast throws.
			入庫予定Modify.Session入庫予定ID = (string)e.CommandArgument;

			PageTransfer pageTransfer = new PageTransfer("入庫予定Modify.aspx");
			pageTransfer.Redirect();

		}
	}
}
