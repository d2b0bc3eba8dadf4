/*
 * Shows the file errors stored for the logged-in user, selected by 更新ユーザID, in a DataGrid with
 * sorting and custom paging. Sort and page settings live in session, so they last across postbacks
 * and later visits. Each change of sort, page or page size updates that state and calls
 * Createファイルエラー. Createファイルエラー fetches the total count and only the current page's rows. The
 * download button exports every row, in the stored sort order, as a Shift_JIS CSV file. The back
 * button goes to the path that the calling page put in SessionReturnPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Web.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Util;
using Fenroto.Common.IO.FileIO;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    /// <summary>
    ///ファイルエラー の概要の説明です。
    /// </summary>
    public partial class ファイルエラー : BasePage
    {
        protected Fenroto.Common.Web.UI.Misc.PageSize uctlファイルエラーPageSize;
        protected Label lblファイルエラーAllCount;
        protected Label lblファイルエラーCountUnit;
        protected DataGrid dgdファイルエラー;
        protected CoolButton clbtnダウンロード;
        protected CoolButton clbtn戻る;

        #region Session
        /// <summary>
        /// Written by the page that redirects here, such as アップロード複合; if nothing was written, the
        /// back button gets a null path.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(ファイルエラー).FullName);
        public static string SessionReturnPath
        {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        /// <summary>
        /// Initialised only when null, so a later visit in the same session starts with the
        /// previous sort.
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(ファイルエラー).FullName);
        public static SortInfo SessionSortInfo
        {
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        /// <summary>
        /// Like the sort, this survives later visits, so a new error list can open on the page
        /// index from before.
        /// </summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(ファイルエラー).FullName);
        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }
        #endregion
        /// <summary>
        /// Row shape bound to the grid; the line number is already a string when it is bound.
        /// </summary>
        private class ファイルエラーData
        {
            public string ファイルエラー_行番号 { get; set; }
            public string ファイルエラー_エラーメッセージ { get; set; }
        }

        #region DefferedExecuteURL
        #endregion

        #region ViewState
        #endregion

        #region Column
        /// <summary>
        /// Index into dgdファイルエラー.Columns; the order must match the grid's column order, because the
        /// default sort reads the column at index 0.
        /// </summary>
        private enum Columns
        {
            ファイルエラー_行番号,
            ファイルエラー_エラーメッセージ,
        }

        /// <summary>
        /// Field positions in the CSV; their number also sets the width of each exported line.
        /// </summary>
        private enum FileColumns
        {
            ファイルエラー_行番号,
            ファイルエラー_エラーメッセージ,
        }
        #endregion

        #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // ポストバック時、コントロールのスクロール位置を維持するか
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                //偽ポストバックリストに追加
                PostBackControlIDList.Add(clbtnダウンロード.ID);
            }
        }

        /// <summary>
        /// リクエストされたウェブサイトへの経路選択をする
        /// </summary>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).Redirect();
        }

        protected void dgdファイルエラー_Load(object sender, EventArgs e)
        {
            // Only the first load sets up and binds; on later postbacks, the event handlers rebind
            // after changing state.
            if (IsPostBack)
                return;

            if (SessionSortInfo == null)
            {
                // Default sort: the SortExpression of the line-number column, descending.
                SessionSortInfo = new SortInfo(dgdファイルエラー.Columns[(int)Columns.ファイルエラー_行番号].SortExpression, SortOrderType.DESCENDING);
            }
            if (SessionPageInfo == null)
            {
                // A new paging state starts at page 0, with the size currently selected in the
                // page-size control.
                SessionPageInfo = new PageInfo(uctlファイルエラーPageSize.Value, 0);
            }
            else
            {
                // Puts the stored page size back into the control, so the control and the grid
                // agree.
                uctlファイルエラーPageSize.Value = SessionPageInfo.PageSize;
            }

            Createファイルエラー();
        }

        protected void dgdファイルエラー_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // The page index is kept when the sort changes; the grid stays on the same page number
            // under the new order.
            SessionSortInfo.NextOrder(e.SortExpression);
            Createファイルエラー();
        }

        protected void dgdファイルエラー_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            SessionPageInfo.PageIndex = e.NewPageIndex;
            Createファイルエラー();
        }

        protected void uctlファイルエラーPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Back to page 0, because the old index may lie past the end at the new size: 50 rows
            // on page 4 at size 10 have only page 0 at size 50.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctlファイルエラーPageSize.Value;
            Createファイルエラー();
        }

        protected void dgdファイルエラー_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // The current sort is passed so that PageUtil can set the grid's CSS classes from it.
            PageUtil.SetDataGridSelectedCssClass(e, dgdファイルエラー, SessionSortInfo);
        }

        /// <summary>The error list of the user's last upload as a CSV file (Shift_JIS), in the grid's order.</summary>
        protected void clbtnダウンロード_Click(object sender, EventArgs e)
        {
            // The header row goes first, and each error then adds one line.
            var rows = new List<string[]> { new[] { "行番号", "エラーメッセージ" } };
            // This call takes the sort but no page size or offset, so all of the user's rows are
            // exported, not only the visible page.
            foreach (var lvo in new ファイルエラーLogic(SessionLoginUser).GetファイルエラーLVOListBy更新ユーザID(SessionLoginUser.ユーザID, SessionSortInfo))
            {
                // Sized from FileColumns (two fields), so each field lands at its enum position.
                string[] line = new string[EnumUtil.Count(typeof(FileColumns))];
                line[(int)FileColumns.ファイルエラー_行番号] = lvo.行番号.ToString();
                line[(int)FileColumns.ファイルエラー_エラーメッセージ] = lvo.エラーメッセージ;
                rows.Add(line);
            }
            using (var stream = new MemoryStream())
            {
                // Written to memory with the Shift_JIS encoding, then sent as a single byte array.
                new DelimitedTextWriter(stream) { Encoding = Encoding.GetEncoding("Shift_JIS") }.Output(rows);
                // The name gets a 12-digit local timestamp, to the minute, in yyyyMMddHHmm form.
                PageUtil.OutputFile("ファイルエラー" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv", stream.ToArray());
            }
        }
        #endregion

        /// <summary>Binds the current user's error rows, sorted and paged.</summary>
        private void Createファイルエラー()
        {
            var logic = new ファイルエラーLogic(SessionLoginUser);
            // The total comes from its own count query, not from the page that is fetched, so the
            // pager knows every page.
            int count = logic.CountBy更新ユーザID(SessionLoginUser.ユーザID);
            lblファイルエラーAllCount.Text = count.ToString();
            var list = new List<ファイルエラーData>();
            // Offset is PageIndex times PageSize: index 2 at size 20 skips 40 rows and fetches
            // rows 41 to 60.
            foreach (var lvo in logic.GetファイルエラーLVOList(new ファイルエラーCVO { 更新ユーザID = SessionLoginUser.ユーザID }, SessionSortInfo,
                SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize))
            {
                list.Add(new ファイルエラーData { ファイルエラー_行番号 = lvo.行番号.ToString(), ファイルエラー_エラーメッセージ = lvo.エラーメッセージ });
            }
            dgdファイルエラー.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgdファイルエラー.PageSize = SessionPageInfo.PageSize;
            // With VirtualItemCount set, the grid pages against the full total while only the
            // fetched page is bound.
            dgdファイルエラー.VirtualItemCount = count;
            dgdファイルエラー.DataSource = list;
            dgdファイルエラー.DataBind();
        }
    }
}
