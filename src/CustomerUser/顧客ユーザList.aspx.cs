/*
 * Shows one page of customer users that match the search conditions kept in session, and links to
 * the register, modify and search pages. Sort order, page size and page index are stored in
 * session, so they persist across postbacks and later visits. The first non-postback load fills in
 * defaults for any of these that are missing before the grid is built. Every sort, page or
 * page-size event updates that session state and then rebuilds the grid through Create顧客ユーザList,
 * which counts the matching rows, fetches only the current page and binds it.
 */
using System;

using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web.CustomerUser
{
	public class 顧客ユーザList : BasePage
	{
		protected Fenroto.Common.Web.UI.Misc.PageSize uctl顧客ユーザPageSize;
		protected Label lbl顧客ユーザAllCount;
		protected Label lbl顧客ユーザCountUnit;
		protected DataGrid dgd顧客ユーザList;
		protected CoolButton clbtn登録;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// The key is the full type name plus a suffix, e.g. "…顧客ユーザList:SortInfo", so entries from
		/// other pages sharing the session cannot collide.
		/// </summary>
		private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(顧客ユーザList).FullName);
		public static SortInfo SessionSortInfo
		{
			get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
			set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
		}

		private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(顧客ユーザList).FullName);
		public static PageInfo SessionPageInfo
		{
			get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
			set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
		}

		private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(顧客ユーザList).FullName);
		/// <summary>
		/// This page only reads the conditions and passes them unchanged to both Count and
		/// Get顧客ユーザLVOList, so the total and the page rows come from the same filter.
		/// </summary>
		public static 顧客ユーザCVO SessionCVO
		{
			get { return (顧客ユーザCVO) HttpContext.Current.Session[SessionKey_CVO]; }
			set { HttpContext.Current.Session[SessionKey_CVO] = value; }
		}

		private enum Columns
		{
			顧客ユーザ_ログインID = 0
			,
			顧客ユーザ_氏名
			,
			顧客ユーザ_メールアドレスPC
		}

		/// <summary>
		/// Flat, string-only row bound to the grid, filled from each list VO in Create顧客ユーザList.
		/// </summary>
		private class 顧客ユーザData
		{
			private string _顧客ユーザID;
			private string _ログインID;
			private string _氏名;
			private string _権限;
			private string _メールアドレスPC;

			public 顧客ユーザData()
			{
			}

			public string 顧客ユーザ_顧客ユーザID
			{
				get { return _顧客ユーザID; }
				set { _顧客ユーザID = value; }
			}

			public string 顧客ユーザ_ログインID
			{
				get { return _ログインID; }
				set { _ログインID = value; }
			}

			public string 顧客ユーザ_氏名
			{
				get { return _氏名; }
				set { _氏名 = value; }
			}

			public string 顧客ユーザ_権限
			{
				get { return _権限; }
				set { _権限 = value; }
			}

			public string 顧客ユーザ_メールアドレスPC
			{
				get { return _メールアドレスPC; }
				set { _メールアドレスPC = value; }
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
			}

		}


		#region 顾客用户登录

		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			/** 返回路径设置 **/
			顧客ユーザRegister.SessionReturnPath = "顧客ユーザList.aspx";

			/** 画面转移到登录 **/
			new PageTransfer("顧客ユーザRegister.aspx").Redirect();
		}

		#endregion

		#region 返回顾客用户检索

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer("顧客ユーザSearch.aspx").Redirect();
		}

		#endregion

		#region 顾客用户一览

		protected void dgd顧客ユーザList_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				if (SessionSortInfo == null)
				{
					// The default sort is the expression of grid column 1, ascending; a sort saved
					// in session from an earlier visit is kept instead.
					SessionSortInfo = new SortInfo(dgd顧客ユーザList.Columns[1].SortExpression, SortOrderType.ASC);
				}
				if (SessionPageInfo == null)
				{
					// A new PageInfo starts at page index 0 with the size currently shown by the
					// page-size control.
					SessionPageInfo = new PageInfo(uctl顧客ユーザPageSize.Value, 0);
				}
				else
				{
					// The control is set to the saved size so that what it shows matches the
					// number of rows fetched.
					uctl顧客ユーザPageSize.Value = SessionPageInfo.PageSize;
				}

				/** 顾客用户一览输出 **/
				Create顧客ユーザList();
			}
		}

		private void Create顧客ユーザList()
		{
			顧客ユーザLogic logic = new 顧客ユーザLogic(SessionLoginUser, null);
			// The total number of matching rows, used for the count label, for clamping the saved
			// page and for the grid's virtual item count.
			int allCount = logic.Count(SessionCVO, false, null);
			if (allCount == 0)
			{
				MessageAjax.SetWarning("データがありません");
				new PageTransfer("顧客ユーザSearch.aspx").Redirect();
			}
			lbl顧客ユーザAllCount.Text = allCount.ToString();
			// A saved page past the last one, after rows were removed, moves to the last page.
			SessionPageInfo.KeepWithin(allCount);

			// Asks the DAO to join name data, which supplies 顧客権限Name for the authority column
			// below.
			Base顧客ユーザLogic.Join join = new Base顧客ユーザLogic.Join((顧客ユーザDAO 顧客ユーザDAO) =>
			{
				顧客ユーザDAO.JoinName();
			}
			);
			// Fetches only the current page: the offset is PageIndex * PageSize, e.g. page index 2
			// with size 20 skips 40 rows and takes 20.
			List<顧客ユーザLVO> 顧客ユーザLVOs = logic.Get顧客ユーザLVOList(SessionCVO, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, false, join);

			/** 顾客用户数据创建 **/
			List<顧客ユーザData> 顧客ユーザDatas = new List<顧客ユーザData>();
			for (int i = 0; i < 顧客ユーザLVOs.Count; ++i)
			{
				顧客ユーザLVO 顧客ユーザLVO = 顧客ユーザLVOs[i];
				顧客ユーザData 顧客ユーザData = new 顧客ユーザData();
				顧客ユーザData.顧客ユーザ_顧客ユーザID = 顧客ユーザLVO.顧客ユーザID;
				顧客ユーザData.顧客ユーザ_ログインID = 顧客ユーザLVO.ログインID;
				// Family and given name are joined with a space, e.g. 姓 "山田" and 名 "太郎" give "山田
				// 太郎".
				顧客ユーザData.顧客ユーザ_氏名 = string.Format("{0} {1}", 顧客ユーザLVO.姓, 顧客ユーザLVO.名);
				顧客ユーザData.顧客ユーザ_権限 = 顧客ユーザLVO.顧客権限Name.名称値1;
				顧客ユーザData.顧客ユーザ_メールアドレスPC = 顧客ユーザLVO.メールアドレスPC;
				顧客ユーザDatas.Add(顧客ユーザData);
			}

			// The grid holds only one page of data, so it is given the page index and the full
			// total to lay out its pager.
			dgd顧客ユーザList.CurrentPageIndex = SessionPageInfo.PageIndex;
			dgd顧客ユーザList.PageSize = SessionPageInfo.PageSize;
			dgd顧客ユーザList.VirtualItemCount = allCount;
			dgd顧客ユーザList.DataSource = 顧客ユーザDatas;
			dgd顧客ユーザList.DataBind();
		}

		protected void dgd顧客ユーザList_SortCommand(object source, DataGridSortCommandEventArgs e)
		{
			// NextOrder receives the clicked column's expression and updates the session sort
			// before the list is rebuilt.
			SessionSortInfo.NextOrder(e.SortExpression);
			Create顧客ユーザList();
		}

		protected void dgd顧客ユーザList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
		{
			SessionPageInfo.PageIndex = e.NewPageIndex;
			Create顧客ユーザList();
		}

		protected void uctl顧客ユーザPageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index returns to 0 because the old index may not exist under the new page size.
			SessionPageInfo.PageIndex = 0;
			SessionPageInfo.PageSize = uctl顧客ユーザPageSize.Value;
			Create顧客ユーザList();
		}

		protected void dgd顧客ユーザList_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
			// Passes the current sort so the helper can style the grid according to the sorted
			// column.
			PageUtil.SetDataGridSelectedCssClass(e, dgd顧客ユーザList, SessionSortInfo);
		}

		protected void dgd顧客ユーザList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			/** 标题行不处理 **/
			if (e.Item.ItemIndex == -1)
			{
				return;
			}

			/** 画面转移到修改 **/
			顧客ユーザModify.Session顧客ユーザID = (string)e.CommandArgument;
			// The row's command argument is taken as the customer user ID and handed to the modify
			// page through its session property.
			new PageTransfer("顧客ユーザModify.aspx").Redirect();
		}

		#endregion
	}
}
