/*
 * Searches unshipped orders by course number and course name, always limited to three fixed
 * statuses, and lists one row per order code and course number pair. The search conditions and
 * sort order are kept in session, so they are still there when the page is opened again. Page_Load
 * fills the text boxes from the stored conditions. The grid's Load event then rebuilds the
 * conditions from those boxes and runs the search. A row's link stores the order's ID, code and
 * course number in hidden fields and opens a modal listing that order's detail lines with stock
 * figures. Download writes the rows currently in the grid to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

using Fenroto.Common.IO;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;

using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web.Customize.HA.Unshipped {
    /// <summary>
    /// 未発送SearchListフォームのコードビハインドクラスです．
    /// </summary>
    public partial class 未発送SearchList : BasePage {
        #region フィールド

        /// <summary>
        /// The key is built from the page's full type name, so this page's sort order gets its own
        /// session slot.
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(未発送SearchList).FullName);
        private static readonly string SessionKey_CVO = string.Format("{0}:CVO", typeof(未発送SearchList).FullName);
        #endregion

        #region プロパティ

        /// <summary>
        /// ソート情報を取得または設定します。
        /// </summary>
        public static SortInfo SessionSortInfo {
            get {
                // Returns null when nothing has been stored yet; dgd未発送List_Load tests for that
                // and sets a default.
                return (SortInfo) HttpContext.Current.Session[SessionKey_SortInfo];
            }
            set {
                HttpContext.Current.Session[SessionKey_SortInfo] = value;
            }
        }

        /// <summary>
        /// 検索条件VOを取得または設定します。
        /// </summary>
        public static 注文CVO SessionCVO {
            get {
                return (注文CVO) HttpContext.Current.Session[SessionKey_CVO];
            }
            set {
                HttpContext.Current.Session[SessionKey_CVO] = value;
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ページロードイベントです。
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void Page_Load(object sender, System.EventArgs e) {
            // On postbacks nothing is reloaded here; the click handlers do the work and the scroll
            // position is kept.
            if (IsPostBack) {
                this.MaintainScrollPositionOnPostBack = true;
            } else {
                PostBackControlIDList.Add(this.clbtnダウンロード.ID);

                //初期化
                this.SetUpPage();

                //セッションに登録されている検索条件がある場合はセットする
                if (SessionCVO != null) {
                    // The page's Load runs before the grid's Load, and the grid rebuilds its
                    // conditions from these text boxes. Restoring them here is what carries the
                    // last search into the first display.
                    this.SetUpData(SessionCVO);
                }
            }
        }

        /// <summary>
        /// 検索ボタンクリックイベントです。
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void clbtn検索_Click(object sender, System.EventArgs e) {
            // When validation fails, the stored conditions and the grid are left untouched. Scroll
            // restoring is turned off so the page reopens at the top.
            if (!this.Page.IsValid) {
                MessageAjax.SetError("エラーがあります");
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }

            //検索条件CVOの作成
            SessionCVO = CreateCVO();

            //未発送リストの作成
            this.Create未発送List();
        }

        /// <summary>
        /// リセットボタンクリックイベントです。
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void clbtnリセット_Click(object sender, System.EventArgs e) {
            // Only the input boxes are cleared; the session conditions and the grid stay as they
            // are until the next search.
            this.txt講座番号.Text = string.Empty;
            this.txt講座名.Text = string.Empty;
        }

        /// <summary>
        /// ダウンロードボタンクリックイベントです。
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void clbtnダウンロード_Click(object sender, System.EventArgs e) {
            #region excelファイル作成

            // The sheet is filled from the grid items already bound, not from a new query, so it
            // matches what the grid holds.
            using (ExcelUtil util = new ExcelUtil()) {
                //Excelの新規作成
                util.Create();
                util.ModifySheetName("未発送検索");

                //項目ヘッダー出力
                int row = 1;
                // Sheet columns start at 1 and the enum starts at 0, so each column is the enum
                // value plus one: 講座番号 (0) goes to column 1 and ステータス (6) to column 7.
                util.SetString(row, ((int)Columns.講座番号) + 1, "講座番号");
                util.SetString(row, ((int)Columns.講座名) + 1, "講座名");
                util.SetString(row, ((int)Columns.データ取込) + 1, "データ取込");
                util.SetString(row, ((int)Columns.注文コード) + 1, "注文コード");
                util.SetString(row, ((int)Columns.荷届先名) + 1, "荷届先名");
                util.SetString(row, ((int)Columns.配達指定日) + 1, "配達指定日");
                util.SetString(row, ((int)Columns.ステータス) + 1, "ステータス");
                row++;

                #region 未発送Dataを作成後、データ出力
                foreach (DataGridItem dgItem in this.dgd未発送List.Items) {
                    // The course number cell holds a link button rather than plain text, so its
                    // text is read from that control.
                    util.SetString(row, ((int)Columns.講座番号) + 1, ((LinkButton) dgItem.Cells[(int)Columns.講座番号].FindControl("lbtn講座番号")).Text);
                    util.SetString(row, ((int)Columns.講座名) + 1, dgItem.Cells[(int)Columns.講座名].Text);
                    util.SetDate(row, ((int)Columns.データ取込) + 1, DateTimeUtil.GetDate(dgItem.Cells[(int)Columns.データ取込].Text));
                    util.SetString(row, ((int)Columns.注文コード) + 1, dgItem.Cells[(int)Columns.注文コード].Text);
                    util.SetString(row, ((int)Columns.荷届先名) + 1, dgItem.Cells[(int)Columns.荷届先名].Text);
                    // A blank delivery date cell is treated as empty after the NBSP conversion,
                    // and the Excel cell is left unset rather than parsed as a date.
                    if (dgItem.Cells[(int)Columns.配達指定日].Text.NBSPToEmpty() != string.Empty) {
                        util.SetDate(row, ((int)Columns.配達指定日) + 1, DateTimeUtil.GetDate(dgItem.Cells[(int)Columns.配達指定日].Text));
                    }
                    util.SetString(row, ((int)Columns.ステータス) + 1, dgItem.Cells[(int)Columns.ステータス].Text);
                    row++;
                }
                
                #endregion

                // Excelデータを出力
                PageUtil.OutputFile(string.Format("未発送検索_{0}.xls", DateTime.Now.ToString("yyyyMMddHHmm")), util.GetContents());
            }

            #endregion
        }

        
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void SetUpPage() {

        }

        /// <summary>
        /// データをセットアップします。
        /// </summary>
        /// <param name="注文CVO">検索条件VO</param>
        private void SetUpData(注文CVO 注文CVO) {
            // A condition that was stored as null is shown as an empty box.
            this.txt講座番号.Text = 注文CVO.注文明細.汎用2.LikeMiddle;
            this.txt講座名.Text = 注文CVO.注文明細.汎用3.LikeMiddle;
        }

        /// <summary>
        /// 検索条件VOを作成します。
        /// </summary>
        /// <returns>検索条件VO</returns>
        private 注文CVO CreateCVO() {
            注文CVO CVO = new 注文CVO();
            // Blank or whitespace-only input becomes null instead of an empty pattern.
            CVO.注文明細.汎用2.LikeMiddle = this.txt講座番号.Text.TrimToNull();
            CVO.注文明細.汎用3.LikeMiddle = this.txt講座名.Text.TrimToNull();
            // The status filter is fixed and does not depend on any input on the page.
            CVO.ステータス.In = new string[] { "入庫待ち", "注文受付", "出荷保留" };
            return CVO;
        }

        /// <summary>
        /// データ一覧がロードされたときのイベントハンドラです。
        /// </summary>
        /// <param name="sender">起動オブジェクト</param>
        /// <param name="e">イベント引数</param>
        protected void dgd未発送List_Load(object sender, System.EventArgs e) {
            // Runs only on the first request; later searches go through clbtn検索_Click.
            if (IsPostBack) {
                return;
            }

            //セッションにソート情報がない場合は初期化する
            if (SessionSortInfo == null) {
                // Regular orders sort by the file's update date and irregular ones by the order's
                // update date, then by order code and course number. The value stays in session,
                // and no code in this page changes it.
                SessionSortInfo = new SortInfo("CASE 注文.イレギュラー区分 WHEN '通常' THEN ファイル.更新日 ELSE 注文.更新日 END, 注文.注文コード, 注文明細.汎用2", SortOrderType.Ascending);
            }

            //検索条件を作成する
            SessionCVO = CreateCVO();

            //データを検索して表示する
            this.Create未発送List();
        }

        /// <summary>
        /// 未発送リストを作成します。
        /// </summary>
        private void Create未発送List() {
            // The logic object is created with the logged-in user from the session.
            注文Logic logic = new 注文Logic(BasePage.SessionLoginUser);

            // 件数チェック
            int count = logic.Count(SessionCVO, true);
            // When nothing matches, the list and the download button are hidden so an empty grid
            // cannot be exported.
            if (count == 0) {
                MessageAjax.SetWarning("データがありません");
                this.plh未発送List.Visible = false;
                this.clbtnダウンロード.Visible = false;
            } else {
                this.plh未発送List.Visible = true;
                this.clbtnダウンロード.Visible = true;

                // 未発送データの作成
                List<注文LVO> lvoList = logic.Get注文LVOList(SessionCVO, SessionSortInfo, null, 0, true, Join);
                List<未発送Data> 未発送DataList = new List<未発送Data>();
                string previous注文コード = null;
                string previous講座番号 = null;
                // Duplicates are dropped only against the row just before. For example,
                // (A1,K1),(A1,K1),(A1,K2) gives two entries. Because of this, the sort order has
                // to keep equal pairs next to each other.
                for (int i = 0; i < lvoList.Count; i++) {
                    // 前レコードと注文コードと講座番号が同じ場合は、重複行なのでスキップし、次レコード処理へ
                    if (previous注文コード == lvoList[i].注文コード
                        && previous講座番号 == lvoList[i].注文明細.汎用2) {

                        continue;
                    }

                    // GridViewの項目の作成（注文コード単位）
                    未発送Data temp未発送Data = new 未発送Data();
                    
                    // lblの値を作成
                    temp未発送Data.講座番号 = lvoList[i].注文明細.汎用2;

                    // ラベルの作成
                    // イレギュラー出荷の判定（イレギュラー区分がイレギュラーの場合）
                    if (lvoList[i].イレギュラー区分 == "イレギュラー") {
                        // For an irregular order, the fixed label replaces the course name.
                        temp未発送Data.講座名 = "【イレギュラー出荷】";
                    } else {
                        temp未発送Data.講座名 = lvoList[i].注文明細.汎用3;
                    }
                    // The file is joined with a left outer join, and its update date is shown as a
                    // yyyy/MM/dd string.
                    temp未発送Data.データ取込 = lvoList[i].ファイル.更新日.ToString("yyyy/MM/dd");
                    temp未発送Data.注文コード = lvoList[i].注文コード;
                    temp未発送Data.荷届先名 = lvoList[i].注文荷届先.荷届先名;
                    temp未発送Data.配達指定日 = lvoList[i].配達指定日.ToString("yyyy/MM/dd");
                    // The display name of the status comes from the JoinName join.
                    temp未発送Data.ステータス = lvoList[i].ステータスName.名称値1;
                    // The order ID is kept for the grid column that dgd未発送List_ItemCommand reads.
                    temp未発送Data.注文ID = lvoList[i].注文ID;

                    未発送DataList.Add(temp未発送Data);

                    // The previous values change only when a row is added; skipped rows carry the
                    // same values anyway.
                    previous注文コード = lvoList[i].注文コード;
                    previous講座番号 = lvoList[i].注文明細.汎用2;
                }

                // データバインド
                this.dgd未発送List.DataSource = 未発送DataList;
                this.dgd未発送List.DataBind();

                // 総件数
                this.lbl未発送AllCount.Text = 未発送DataList.Count.ToString();
            }
        }

        protected void dgd未発送List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // An ItemIndex of -1 means a header or footer row, which carries no order data.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }
            //グリッドの検索画面へのリンクを押下
            this.hdn注文ID.Value = e.Item.Cells[(int)Columns.注文ID].Text;
            this.hdn注文コード.Value = e.Item.Cells[(int)Columns.注文コード].Text;
            // The course number is read from the link's text, the same way the download does.
            this.hdn講座番号.Value = ((LinkButton)e.Item.Cells[(int)Columns.講座番号].FindControl("lbtn講座番号")).Text;
            this.ModalPopupExtender.Show();
            // The modal is shown and filled in the same postback, using the hidden field values
            // just set.
            this.Create注文明細在庫List();
        }
            

        /// <summary>
        /// 注文Joinメソッドです。
        /// </summary>
        /// <param name="注文DAO">注文DAO</param>
        private static void Join(注文DAO 注文DAO) {
            // These joins give the status name, the delivery recipient, the detail lines and the
            // file data that Create未発送List reads.
            注文DAO.JoinName();
            注文DAO.Join注文荷届先();
            注文DAO.Join注文明細();
            注文DAO.LeftOuterJoinファイル();
        }
        
        /// <summary>
        /// Only hides the popup; the hidden fields keep the last selected order until another row
        /// is clicked.
        /// </summary>
        protected void btn閉じる_Click(object sender, System.EventArgs e) {
            // 注文明細在庫を非表示
            this.ModalPopupExtender.Hide();
        }
        
        /// <summary>
        /// 注文明細在庫リストを作成します。
        /// </summary>
        private void Create注文明細在庫List() {
            注文明細Logic logic = new 注文明細Logic(BasePage.SessionLoginUser);

            // 検索条件の作成
            注文明細CVO CVO = new 注文明細CVO();
            // The conditions come from the hidden fields set by dgd未発送List_ItemCommand, so this
            // runs only after a row has been clicked.
            CVO.注文.注文ID = this.hdn注文ID.Value;
            CVO.汎用2 = this.hdn講座番号.Value;
            // The product table is joined twice under separate aliases: once for the detail line
            // and once through the stock record.
            List<注文明細LVO> lvoList = logic.Get注文明細LVOList(CVO, new SortInfo("注文明細.注文明細ID", SortOrderType.Ascending), null, 0, true,
                delegate(注文明細DAO DAO) {
                    DAO.Join商品(false, "商品For注文明細");
                    DAO.LeftOuterJoin注文明細在庫().LeftOuterJoin在庫().LeftOuterJoin商品(false, "商品For在庫");
                });

            this.lbl注文コード.Text = this.hdn注文コード.Value;
            // The course number and name in the modal header are taken from the first detail line.
            this.lbl講座番号.Text = lvoList[0].汎用2;
            this.lbl講座名.Text = lvoList[0].汎用3;
            // 注文明細在庫データの作成
            List<注文明細在庫Data> 注文明細在庫DataList = new List<注文明細在庫Data>();
            foreach (注文明細LVO lvo in lvoList)
            {
                注文明細在庫Data 注文明細在庫Data = new 注文明細在庫Data();
                // Stock-managed products show figures from the linked stock record; other products
                // show their own code and quantity, with "-" in every stock column.
                if (lvo.商品.在庫管理 == "する")
                {
                    注文明細在庫Data.注文明細_商品_商品コード = lvo.注文明細在庫.在庫.商品.商品コード;
                    注文明細在庫Data.注文明細_商品_商品名 = lvo.注文明細在庫.在庫.商品.商品名;
                    注文明細在庫Data.注文明細_注文明細在庫_数量 = lvo.注文明細在庫.数量.ToString();
                    // The shortage is the ordered quantity minus the allocated quantity, worked
                    // out as nullable ints. For example, 5 and 3 give "2", and a missing value
                    // gives an empty string.
                    注文明細在庫Data.欠品数 = ((int?)lvo.注文明細在庫.数量 - (int?)lvo.注文明細在庫.引当済数).ToString();
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_注文数 = lvo.注文明細在庫.在庫.注文数.ToString();
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_数量 = lvo.注文明細在庫.在庫.数量.ToString();
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_注残数 = lvo.注文明細在庫.在庫.注残数.ToString();
                }
                else
                {
                    注文明細在庫Data.注文明細_商品_商品コード = lvo.商品.商品コード;
                    注文明細在庫Data.注文明細_商品_商品名 = lvo.商品.商品名;
                    注文明細在庫Data.注文明細_注文明細在庫_数量 = lvo.数量.ToString();
                    注文明細在庫Data.欠品数 = "-";
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_注文数 = "-";
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_数量 = "-";
                    注文明細在庫Data.注文明細_注文明細在庫_在庫_注残数 = "-";
                }
                注文明細在庫DataList.Add(注文明細在庫Data);
            }

            // データバインド
            this.dgd注文明細在庫List.DataSource = 注文明細在庫DataList;
            this.dgd注文明細在庫List.DataBind();

            foreach (DataGridItem dgItem in this.dgd注文明細在庫List.Items)
            {
                // Any shortage text other than "0" or "-" is highlighted; for example, "2" is
                // shown in red bold.
                if (ArrayUtil.NotIn(dgItem.Cells[(int)注文明細在庫Columns.欠品数].Text, "0", "-"))
                {
                    // 欠品があるセルは赤の太字に変える
                    dgItem.Cells[(int)注文明細在庫Columns.欠品数].ForeColor = System.Drawing.Color.Red;
                    dgItem.Cells[(int)注文明細在庫Columns.欠品数].Font.Bold = true;
                }
            }

            // 総件数
            this.lbl注文明細在庫AllCount.Text = 注文明細在庫DataList.Count.ToString();
        }
        #endregion

        #region Enum

        /// <summary>
        /// 未発送画面フィールドのZero-based Columnsです。
        /// </summary>
        private enum Columns {
	        /// <summary>
	        /// These indices must match the column order of dgd未発送List. They serve both for reading
	        /// grid cells and, plus one, for the Excel columns.
	        /// </summary>
	        講座番号 = 0,
            講座名 = 1,
            データ取込 = 2,
            注文コード = 3,
            荷届先名 = 4,
            配達指定日 = 5,
            ステータス = 6,
            /// <summary>
            /// This is the column dgd未発送List_ItemCommand reads to get the order ID; the Excel
            /// output does not include it.
            /// </summary>
            注文ID = 7,
        }

        /// <summary>
        /// 注文明細在庫画面フィールドのZero-based Columnsです。
        /// </summary>
        private enum 注文明細在庫Columns
        {
            /// <summary>
            /// These indices must match the column order of dgd注文明細在庫List; only 欠品数 is read back
            /// after binding.
            /// </summary>
            注文明細_商品_商品コード = 0,
            注文明細_商品_商品名 = 1,
            注文明細_注文明細在庫_数量 = 2,
            欠品数 = 3,
            注文明細_注文明細在庫_在庫_注文数 = 4,
            注文明細_注文明細在庫_在庫_数量 = 5,
            注文明細_注文明細在庫_在庫_注残数 = 6,
        }
        #endregion

        #region データ内クラス

        /// <summary>
        /// 未発送Dataクラスです。
        /// </summary>
        private class 未発送Data
        {

            /// <summary>
            /// The grid is bound to these string properties, so every value is already formatted
            /// text when it is bound.
            /// </summary>
            public string 講座番号 { get; set; }
            public string 講座名 { get; set; }
            public string データ取込 { get; set; }
            public string 注文コード { get; set; }
            public string 荷届先名 { get; set; }
            public string 配達指定日 { get; set; }
            public string ステータス { get; set; }
            public string 注文ID { get; set; }
        }

        /// <summary>
        /// 注文明細在庫Dataクラスです。
        /// </summary>
        private class 注文明細在庫Data
        {
            /// <summary>
            /// All values are strings so that the "-" placeholder and the numbers can share the
            /// same columns.
            /// </summary>
            public string 注文明細_商品_商品コード { get; set; }
            public string 注文明細_商品_商品名 { get; set; }
            public string 注文明細_注文明細在庫_数量 { get; set; }
            public string 欠品数 { get; set; }
            public string 注文明細_注文明細在庫_在庫_注文数 { get; set; }
            public string 注文明細_注文明細在庫_在庫_数量 { get; set; }
            public string 注文明細_注文明細在庫_在庫_注残数 { get; set; }

        }
        #endregion
    }
}
