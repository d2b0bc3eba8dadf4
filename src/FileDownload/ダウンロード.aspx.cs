/*
 * Lists stored files for the download type named in the query string, filtered by an update-date
 * range, and downloads the selected one. Page_Load reads the type ID, loads its LVO with the
 * layout joined into session and shows the layout name. It then either builds a fresh condition or
 * puts the saved SessionCVO back into the form. dgdファイルList_Load next sets up the sort (file ID,
 * descending) and paging, and builds the list. CreateファイルList counts the matches, fetches one page
 * with the update user joined, binds it and makes sure a radio button is checked. The download
 * button reads the checked row's ID from its grid cell, loads the file content and passes it to
 * PageUtil.OutputFile.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.CustomControl;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;


using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;


namespace Fenroto.Logistics.Customer.Web.FileDownload
{
	public partial class ダウンロード : BasePage
	{
		/// <summary>
		/// Name of the query-string parameter that carries the download type ID.
		/// </summary>
		public string QueryStringKey_ダウンロードファイル種別ID = "DownloadFileTypeID";
		private static readonly string SessionKey_ダウンロードファイル種別LVO = string.Format("{0}:ダウンロードファイル種別LVO", typeof(ダウンロード).FullName);
		public static ダウンロードファイル種別LVO Sessionダウンロードファイル種別LVO
		{
			get { return (ダウンロードファイル種別LVO)HttpContext.Current.Session[SessionKey_ダウンロードファイル種別LVO]; }
			set { HttpContext.Current.Session[SessionKey_ダウンロードファイル種別LVO] = value; }
		}

		/// <summary>
		/// Values are also indexes into Columns and into each row's Cells, so ファイル_ファイルID = 1 reads
		/// the second cell.
		/// </summary>
		private enum Columns //このenum名が、SortKeyの値と一致している必要があります。
		{
			選択 = 0,
			ファイル_ファイルID = 1,
			ファイル_更新日 = 2,
			ファイル_更新ユーザID = 3,
			ファイル_ファイル名 = 4,
			ファイル_サイズ = 5,
			ファイル_データ件数 = 6,
		}
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(ダウンロード).FullName);
		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(ダウンロード).FullName);
		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(ダウンロード).FullName);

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
		public static ファイルCVO SessionCVO
		{
			get { return (ファイルCVO)HttpContext.Current.Session[SessionKey_CVO]; }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}

			// ファイルダウンロード種別ID
			var strファイルダウンロード種別ID = Request.QueryString[QueryStringKey_ダウンロードファイル種別ID];
			// Without a type ID there is nothing to list, so the download button is hidden and
			// setup stops.
			if (string.IsNullOrEmpty(strファイルダウンロード種別ID))
			{
				MessageAjax.SetError("ダウンロードファイル種別IDが指定されていません。管理者に連絡してください。");
				this.clbtnダウンロード.Visible = false;
				return;
			}

			// Sessionにダウンロードファイル種別LVOを持つ
			var logicダウンロードファイル種別Logic = new ダウンロードファイル種別Logic(SessionLoginUser);
			var joinダウンロードファイル種別 = new ダウンロードファイル種別Logic.Join(dao => dao.Joinダウンロードファイルレイアウト());
			var vo = logicダウンロードファイル種別Logic.Getダウンロードファイル種別LVO(strファイルダウンロード種別ID, true, joinダウンロードファイル種別);
			if (vo == null)
			{
				MessageAjax.SetError(string.Format("ファイルダウンロード種別の設定がされていません。管理者に連絡してください。ダウンロードファイル種別ID={0}", strファイルダウンロード種別ID));
				this.clbtnダウンロード.Visible = false;
				return;
			}

			// The LVO must be in session before SetUpPage and CreateCVO run, because both read it.
			Sessionダウンロードファイル種別LVO = vo;

			PostBackControlIDList.Add(this.clbtnダウンロード.ID);

			SetUpPage();

			// Sessionのキャッシュ管理
			if (SessionCVO == null)
			{
				// On the first visit the condition comes from the empty form; on a return visit
				// the saved dates are put back so the form matches the list.
				SessionCVO = CreateCVO();
			}
			else
			{
				SetUpData(SessionCVO);
			}
		}

		protected void clbtn検索_Click(object sender, EventArgs e)
		{
			// ページ全体の整合性チェック
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}

			// Sessionのキャッシュ管理
			SessionCVO = CreateCVO();
			// A new condition may have fewer pages than before, so the list starts again at page
			// 0.
			SessionPageInfo.PageIndex = 0;
			CreateファイルList();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			// Reset clears only the inputs; SessionCVO and the list keep the old condition until
			// Search is pressed.
			this.mdxファイル_更新日From.Value = null;
			this.mdxファイル_更新日To.Value = null;
		}

		/// <summary>
		/// 画面の部品を設定する
		/// [使う値]：Sessionダウンロードファイル種別LVO
		/// </summary>
		private void SetUpPage()
		{
			this.lblレイアウト_レイアウト名.Text = Sessionダウンロードファイル種別LVO.ダウンロードファイルレイアウト.レイアウト名;
		}

		/// <summary>The condition of the form: the files of the download type's layout, updated in the date range.</summary>
		private ファイルCVO CreateCVO()
		{
			var cvo = new ファイルCVO();
			cvo.ファイル種別.Equal = Sessionダウンロードファイル種別LVO.ダウンロードファイルレイアウトID;
			// With a To date of day D, Less becomes 00:00 on D+1, so every update on day D is
			// included.
			cvo.更新日.GreaterEqual = mdxファイル_更新日From.Value;
			// The To date is included: the bound is the start of the next day.
			cvo.更新日.Less = mdxファイル_更新日To.Value?.AddDays(1);
			return cvo;
		}

		/// <summary>Puts a saved condition back into the form.</summary>
		private void SetUpData(ファイルCVO cvo)
		{
			mdxファイル_更新日From.Value = cvo.更新日.GreaterEqual;
			// This undoes the extra day added in CreateCVO, so the box shows the date the user
			// entered; a null bound stays null.
			mdxファイル_更新日To.Value = cvo.更新日.Less?.AddDays(-1);
		}

		protected void clbtnダウンロード_Click(object sender, EventArgs e)
		{
			string fileID = null;

			//選択したファイルIDを取得
			foreach (DataGridItem item in this.dgdファイルList.Items)
			{
				RadioButtonEx rdoex = (RadioButtonEx)item.FindControl("rdoexSelect");
				if (rdoex.Checked)
				{
					// The ID is read from the text of the checked row's ファイルID cell.
					fileID = item.Cells[(int)Columns.ファイル_ファイルID].Text;
				}
			}

			//fileIDから該当のファイルVOを取得
			var logicファイルLogic = new ファイルLogic(SessionLoginUser);
			// Setting Getファイル asks for the file content, which the list query does not load.
			var join = new ファイルLogic.Join(dao => dao.Getファイル = true);
			var vo = logicファイルLogic.GetファイルLVO(fileID, true, join);

			PageUtil.OutputFile(vo.ファイル名, vo.ファイル);

		}

		protected void dgdファイルList_Load(object sender, EventArgs e)
		{
			if (IsPostBack) return;

			// SessionSortInfoが未セットの時にページから遷移した場合：初期値をセット
			if (SessionSortInfo == null)
			{
				// ファイルID
				SessionSortInfo = new SortInfo(this.dgdファイルList.Columns[(int)Columns.ファイル_ファイルID].SortExpression, SortOrderType.OrderByDESC);
			}

			// SessionPageInfoが未セットの時にページから遷移した場合：初期値をセット
			if (SessionPageInfo == null)
			{
				// The first visit starts at page 0 with the control's current size.
				SessionPageInfo = new PageInfo(this.uctlファイルPageSize.Value, 0);
			}
			else // SessionPageInfoがセットされている場合：画面を復元
			{
				this.uctlファイルPageSize.Value = SessionPageInfo.PageSize;
			}

			CreateファイルList();
		}

		private void CreateファイルList()
		{
			var logicファイルLogic = new ファイルLogic(SessionLoginUser);

			// ファイルリスト数を取得
			int totalCount = logicファイルLogic.Count(SessionCVO, true);

			// With no matches the list and the download button are hidden and nothing is bound, so
			// there is no row to select.
			if (totalCount == 0)
			{
				MessageAjax.SetWarning("データがありません");
				this.plhファイルList.Visible = false;
				this.clbtnダウンロード.Visible = false;
				return;
			}
			else
			{
				this.plhファイルList.Visible = true;
				this.clbtnダウンロード.Visible = true;
			}

			this.lblファイルAllCount.Text = totalCount.ToString();

			// ファイルリストを取得
			var ファイルLVOList = logicファイルLogic.GetファイルLVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, new ファイルLogic.Join(dao => dao.Join更新ユーザ()));

			// 表示用のデータリストを作成
			var fileDataList = new System.Collections.Generic.List<ファイルData>();

			for (int i = 0; i < ファイルLVOList.Count; i++)
			{
				var vo = ファイルLVOList[i];

				var data = new ファイルData();
				data.ファイル_ファイルID = vo.ファイルID.ToString();
				// The update date is shown to the minute, for example "2020/01/05 09:30".
				data.ファイル_更新日 = vo.更新日.ToString("yyyy/MM/dd HH:mm");
				// The update user's family and given names are joined with a space.
				data.ファイル_更新ユーザID = string.Format("{0} {1}", vo.更新ユーザ.姓, vo.更新ユーザ.名);
				data.ファイル_ファイル名 = vo.ファイル名.ToString();
				data.ファイル_サイズ = vo.サイズ.ToString();
				data.ファイル_データ件数 = vo.データ件数.ToString();
				fileDataList.Add(data);
			}
			this.dgdファイルList.CurrentPageIndex = SessionPageInfo.PageIndex;
			this.dgdファイルList.PageSize = SessionPageInfo.PageSize;
			this.dgdファイルList.VirtualItemCount = totalCount;
			this.dgdファイルList.DataSource = fileDataList;

			this.dgdファイルList.DataBind();

			// An already checked radio button is left alone; otherwise the first row is checked so
			// that download always has a selection.
			foreach (DataGridItem item in this.dgdファイルList.Items)
			{
				RadioButtonEx rdoex = (RadioButtonEx)item.FindControl("rdoexSelect");
				if (rdoex.Checked)
				{
					return;
				}
			}
			//1件目のレコードを選択状態にする
			((RadioButtonEx)(this.dgdファイルList.Items[0].FindControl("rdoexSelect"))).Checked = true;
		}

		/// <summary>
		/// The sort lives in session and NextOrder updates it from the clicked column's expression.
		/// </summary>
		protected void dgdファイルList_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// ソート情報の更新
			SessionSortInfo.NextOrder(e.SortExpression);

			CreateファイルList();
		}

		protected void dgdファイルList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			// NewPageIndex is zero-based, and the query skips PageIndex × PageSize rows.
			SessionPageInfo.PageIndex = e.NewPageIndex;

			CreateファイルList();
		}

		protected void uctlファイルPageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The page index returns to 0 because the old index may lie beyond the page count
			// under the new size.
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = this.uctlファイルPageSize.Value;

			CreateファイルList();
		}

		/// <summary>
		/// dgdファイルListの行を生成した時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void dgdファイルList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// The session sort is passed so the sorted column can be styled.
			PageUtil.SetDataGridSelectedCssClass(e, dgdファイルList, SessionSortInfo);
		}

		/// <summary>
		/// ファイルリストに表示するデータ
		/// </summary>
		private class ファイルData
		{
			// ファイル
			public string ファイル_ファイルID { get; set; }
			public string ファイル_更新日 { get; set; }
			public string ファイル_更新ユーザID { get; set; }
			public string ファイル_ファイル名 { get; set; }
			public string ファイル_サイズ { get; set; }
			public string ファイル_データ件数 { get; set; }
		}
	}
}
