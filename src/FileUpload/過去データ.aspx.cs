/*
 * Lists earlier uploaded files for the current upload kind, filtered by an update-date range, and
 * lets the user download the one whose radio button is checked. The search condition, sort order
 * and paging live in session slots, so they survive leaving the page and coming back. Page_Load
 * runs before the grid's own Load handler, so SessionCVO exists before dgdファイルList_Load first
 * calls CreateファイルList. The search, sort, pager and page-size handlers each change a session slot
 * and then call CreateファイルList, which counts the matches, fetches one page and binds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.CustomControl;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class 過去データ : BasePage
    {
        /// <summary>
        /// Each key is prefixed with the page's full type name, so another page's slot with the
        /// same suffix cannot overwrite it.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(過去データ).FullName);

        public static string SessionReturnPath
        {
            // Returns null if nothing has been stored, and this page never stores a value here
            // itself.
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(過去データ).FullName);
        public static SortInfo SessionSortInfo
        {
            // Null until the grid's first non-postback Load stores the default sort.
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(過去データ).FullName);
        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(過去データ).FullName);

        /// <summary>
        /// Null until the first non-postback load; later visits restore the form from it.
        /// </summary>
        public static ファイルCVO SessionCVO
        {
            get { return (ファイルCVO)HttpContext.Current.Session[SessionKey_CVO]; }
            set { HttpContext.Current.Session[SessionKey_CVO] = value; }
        }

        /// <summary>
        /// A flat row of already formatted strings for the grid to bind.
        /// </summary>
        private class ファイルData
        {
            public string ファイル_ファイルID { get; set; }
            public string ファイル_更新日 { get; set; }
            public string ファイル_更新ユーザ_姓名 { get; set; }
            public string ファイル_ファイル名 { get; set; }
            public string ファイル_サイズ { get; set; }
            public string ファイル_データ件数 { get; set; }
        }

        /// <summary>
        /// The ordinals are used as grid cell and column indexes, so the members must stay in the
        /// grid's column order: ファイル_ファイルID is 1 and ファイル_更新日 is 2.
        /// </summary>
        private enum Columns
        {
            選択,
            ファイル_ファイルID,
            ファイル_更新日,
            ファイル_更新ユーザ_ユーザ氏名,
            ファイル_ファイル名,
            ファイル_サイズ,
            ファイル_データ件数
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) {
                //パラメータを取得した時点でのみURIポストを行うため、それ以外のポストバック時は場所を維持する
                MaintainScrollPositionOnPostBack = true;
            }
            else {
                //非同期を無効にする
                PostBackControlIDList.Add(clbtnダウンロード.ID);
                SetUpPage();
                // A condition saved on an earlier visit is put back into the date boxes; otherwise
                // a condition is built from the still-empty boxes, which gives no date bounds.
                if (SessionCVO == null) {
                    SessionCVO = CreateCVO();
                }
                else {
                    SetUpData(SessionCVO);
                }
            }
        }




        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) {
                MessageAjax.SetError("エラーがあります");
                //強調表示される前に画面の更新が行われるため、通常どおりポストバックを行い、この場所に戻す
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // The condition is rebuilt from the date boxes, and the page index is reset because
            // the new result can have fewer pages than the one being shown.
            SessionCVO = CreateCVO();
            SessionPageInfo.PageIndex = 0;
            CreateファイルList();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {

            // Only the date boxes are cleared: the session condition and the shown list stay as
            // they are until Search is clicked.
            mdxファイル_更新日From.Value = null;
            mdxファイル_更新日To.Value = null;



        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).Redirect();
        }

        private void SetUpPage()
        {
            
        }

        /// <summary>The condition of the form: the files of the upload page's layout or layouts (the pages' shared session slot), updated in the date range.</summary>
        private ファイルCVO CreateCVO()
        {
            var cvo = new ファイルCVO();
            var 種別 = アップロードExcel.Sessionアップロードファイル種別LVO;
            cvo.ファイル種別.Equal = 種別.単一ファイルレイアウト.アップロードレイアウトID;
            // A combined kind has no single-file layout: its files are those of its header and detail layouts.
            if (cvo.ファイル種別.Equal == null) cvo.ファイル種別.In = new string[] { 種別.複合ヘッダレイアウトID, 種別.複合明細レイアウトID };
            // An empty From box leaves GreaterEqual null.
            cvo.更新日.GreaterEqual = mdxファイル_更新日From.Value;
            if (mdxファイル_更新日To.HasValue) {
                // The To date is included: the bound is the start of the next day.
                cvo.更新日.Less = mdxファイル_更新日To.Value.Value.AddDays(1);
            }
            return cvo;
        }

        /// <summary>Puts a saved condition back into the form.</summary>
        private void SetUpData(ファイルCVO cvo)
        {
            mdxファイル_更新日From.Value = cvo.更新日.GreaterEqual;
            // This reverses the extra day added in CreateCVO, so a saved Less bound of the 11th
            // shows as To on the 10th.
            mdxファイル_更新日To.Value = cvo.更新日.Less?.AddDays(-1);
        }

        protected void clbtnダウンロード_Click(object sender, EventArgs e)
        {
            string ファイルID = null;
            // The ID is the text of the ID cell in the checked row; if more than one row were
            // checked, the last one would win.
            foreach (DataGridItem item in this.dgdファイルList.Items) {
                RadioButtonEx radio = (RadioButtonEx)item.FindControl("rdoexSelect");
                if (radio.Checked) {
                    ファイルID = item.Cells[(int)Columns.ファイル_ファイルID].Text;
                }
            }

            ファイルLogic logic = new ファイルLogic(SessionLoginUser);
            // The callback sets Getファイル on the DAO, so the record is fetched with its file content
            // before that content is written out.
            ファイルLVO lvo = logic.GetファイルLVO(ファイルID, true, (ファイルDAO logJoin) => {
                logJoin.Getファイル = true;
            });
            PageUtil.OutputFile(lvo.ファイル名, lvo.ファイル);
        }

        protected void dgdファイルList_Load(object sender, EventArgs e)
        {
            if (IsPostBack) {
            }
            else {
                // The default sort is newest first, using the update-date column's own
                // SortExpression.
                if (SessionSortInfo == null) {
                    SessionSortInfo = new SortInfo(this.dgdファイルList.Columns[(int)Columns.ファイル_更新日].SortExpression, SortOrderType.DESC);
                }
                if (SessionPageInfo == null) {
                    // On a first visit the page size comes from the selector; on a later visit the
                    // selector is set back to the saved size.
                    SessionPageInfo = new PageInfo(uctlファイルPageSize.Value, 0);
                }
                else {
                    uctlファイルPageSize.Value = SessionPageInfo.PageSize;
                }

                CreateファイルList();
            }
        }

        private void CreateファイルList()
        {
            ファイルLogic logic = new ファイルLogic(SessionLoginUser);
            //存在チェック　データがList<LVO>の場合、最上位のVOにて存在チェックを行うとパフォーマンス悪すぎ。SQL直でCountを実行するべき。
            int count = logic.Count(SessionCVO);
            // With no matches, both the list and the download button are hidden and nothing is
            // bound.
            if (count == 0) {
                MessageAjax.SetWarning("データがありません");
                plhファイルList.Visible = false;
                clbtnダウンロード.Visible = false;
                return;
            }
            plhファイルList.Visible = true;
            clbtnダウンロード.Visible = true;
            lblファイルAllCount.Text = count.ToString();

            // The offset is PageIndex × PageSize: page index 2 with a size of 20 skips 40 rows and
            // shows rows 41–60.
            List<ファイルLVO> ファイルLVOList = logic.GetファイルLVOList(SessionCVO, SessionSortInfo,
                SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true, (ファイルDAO joinDAO) => {
                    // The update-user join supplies the surname and given name used below.
                    joinDAO.Join更新ユーザ();
            });
            //実際にWEBに渡していくリスト
            List<ファイルData> ファイルDataList = new List<ファイルData>();
            for (int i = 0; i < ファイルLVOList.Count; i++) {
                ファイルLVO lvo = ファイルLVOList[i];
                ファイルData ファイルData = new ファイルData();
                ファイルData.ファイル_ファイルID = lvo.ファイルID;
                ファイルData.ファイル_更新日 = lvo.更新日.ToString("yyyy/MM/dd HH:mm");
                ファイルData.ファイル_更新ユーザ_姓名 = string.Format("{0} {1}", lvo.更新ユーザ.姓, lvo.更新ユーザ.名);
                ファイルData.ファイル_ファイル名 = lvo.ファイル名.ToString();
                // "#,0" adds thousands separators, so 12345 becomes "12,345".
                ファイルData.ファイル_サイズ = lvo.サイズ.ToString("#,0");
                ファイルData.ファイル_データ件数 = lvo.データ件数.ToString("#,0");
                ファイルDataList.Add(ファイルData);
            }   

            // VirtualItemCount set to the full count makes the pager offer every page, although
            // DataSource holds only the current page.
            dgdファイルList.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgdファイルList.PageSize = SessionPageInfo.PageSize;
            dgdファイルList.VirtualItemCount = count;
            dgdファイルList.DataSource = ファイルDataList;
            dgdファイルList.DataBind();

            // If no row is checked after binding, the first row is checked, so the download has a
            // selection whenever rows are shown.
            foreach (DataGridItem item in dgdファイルList.Items) {
                RadioButtonEx radio = (RadioButtonEx)item.FindControl("rdoexSelect");
                if (radio.Checked) {
                    return;
                }
            }
            if (dgdファイルList.Items.Count > 0) {
                RadioButtonEx radio = (RadioButtonEx)dgdファイルList.Items[0].FindControl("rdoexSelect");
                radio.Checked = true;
            }
        }

        protected void dgdファイルList_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // データグリッドのソートへの適用（ASP.Net機能との連動）
            SessionSortInfo.NextOrder(e.SortExpression);
            // Only the sort changes here; the current page index is kept.
            CreateファイルList();
        }

        protected void dgdファイルList_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            //ページャーで「次」をクリックした時の処理
            SessionPageInfo.PageIndex = e.NewPageIndex;
            CreateファイルList();
        }

        protected void uctlファイルPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ページ毎の件数を変更した時
            SessionPageInfo.PageIndex = 0;
            // The page index goes back to 0 because the old index may not exist at the new page
            // size.
            SessionPageInfo.PageSize = uctlファイルPageSize.Value;
            CreateファイルList();
        }

        

        /// <summary>
        /// Runs for each bound item and marks the column that the session sort uses.
        /// </summary>
        protected void dgdファイルList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            //ソート列に背景色を設定してわかりやすくする
            PageUtil.SetDataGridSelectedCssClass(e, this.dgdファイルList, SessionSortInfo);
        }

    }
}
