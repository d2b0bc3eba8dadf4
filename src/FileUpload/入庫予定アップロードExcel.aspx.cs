/*
 * Reads an uploaded Excel workbook of planned receipts into per-user work rows, has two stored
 * procedures adjust and check them, and then either registers the receipt plans with their details
 * or sends the user to the file error page. On a first request, Page_Load resolves the upload file
 * type from the query string, caches it in the session, and shows the layout name and latest
 * upload. The upload click does all database work inside one DBUtil transaction: clear old rows,
 * register work rows, run the update and check procedures, and save the file and plans only if no
 * errors were recorded. DBUtil and the two logic fields are assigned only inside that handler, so
 * the Process methods, HasError and SaveFile work only when called from it, in that order.
 */
using System;
using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.IO.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Common.Data.Generator;
using System.IO;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using System.Data;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class 入庫予定アップロードExcel : BasePage
    {
        public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID";
        /// <summary>
        /// The key is built from アップロード単一's full type name rather than this page's, so any code
        /// building the key the same way reads and writes the same session slot.
        /// </summary>
        private static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO", typeof(アップロード単一).FullName);
        /// <summary>
        /// Static, but it reads the session of the current request. It returns null until Page_Load
        /// caches a type.
        /// </summary>
        public static アップロードファイル種別LVO Sessionアップロードファイル種別LVO
        {
            set { System.Web.HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO] = value; }
            get { return (アップロードファイル種別LVO)System.Web.HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO]; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // postbackの場合
            if (this.IsPostBack)
            {

            }
            // 通常の場合
            else
            {
                this.PostBackControlIDList.Add(clbtnアップロード.ID);

                // The file type is cached in the session, so the settings are read only when
                // nothing is cached yet or the query string names another type.
                var uploadFileTypeID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
                // Example: with a cached type and an empty query string, the cached type is kept.
                // With no cache and an empty query string, the request reaches the error below.
                if (Sessionアップロードファイル種別LVO == null || (!string.IsNullOrEmpty(uploadFileTypeID) && uploadFileTypeID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
                {
                    if (string.IsNullOrEmpty(uploadFileTypeID))
                    {
                        MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");
                        // Both buttons are hidden and the method returns before SetUpPage, which
                        // would dereference the null cached type.
                        this.clbtnアップロード.Visible = false;
                        this.clbtn過去データ.Visible = false;
                        return;
                    }

                    var logic = new アップロードファイル種別Logic(SessionLoginUser);
                    // The join loads the 単一ファイルレイアウト that SetUpPage and SaveFile read from the
                    // cached value.
                    var アップロードファイル種別LVO = logic.Getアップロードファイル種別LVO(uploadFileTypeID, true,
                        new Customer.Common.Logic.Base.Baseアップロードファイル種別Logic.Join(
                            dao => dao.Join単一ファイルレイアウト()));
                    if (アップロードファイル種別LVO == null)
                    {
                        MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", uploadFileTypeID));
                        this.clbtnアップロード.Visible = false;
                        this.clbtn過去データ.Visible = false;
                        return;
                    }

                    // The type is cached only after a successful load, so a missing setting leaves
                    // any earlier cached type in place.
                    Sessionアップロードファイル種別LVO = アップロードファイル種別LVO;
                }

                this.SetUpPage();
            }
        }

        /// <summary>
        /// Called on first load and again after a successful upload, so the latest upload
        /// information reflects the file just saved.
        /// </summary>
        private void SetUpPage()
        {
            this.lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;
            this.SetUpPage_最新アップロード情報();
        }

        #region properties

        /// <summary>
        /// Number of data rows read from the workbook. It is saved as the file's データ件数.
        /// </summary>
        private int RowCount { get; set; }

        /// <summary>
        /// Set only by the using block in the upload handler and disposed at its end.
        /// </summary>
        private DBUtil DBUtil { get; set; }

        #endregion

        #region events

        protected void clbtnアップロード_Click(object sender, EventArgs e)
        {
            // Failed validators, such as the required file field, stop the upload before anything
            // is read.
            if (!this.Page.IsValid)
            {
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }

            if (this.fileファイル_ファイル.PostedFile.ContentLength == 0)
            {
                MessageAjax.SetError("空のファイルはアップロードできません。");
                return;
            }

            // The whole upload is held in memory, because the same bytes are written to the temp
            // file and later stored by SaveFile.
            var data = StreamUtil.ToBytes(this.fileファイル_ファイル.PostedFile.InputStream, 8192);

            // ExcelUtil opens a workbook by path, so the upload is written to a temp file, which
            // is deleted after reading.
            var tempFile = Path.GetTempFileName();
            File.WriteAllBytes(tempFile, data);

            // Excelの読込み
            var ワーク入庫予定アップロードList = new List<ワーク入庫予定アップロードVO>();
            using (var ex = new ExcelUtil())
            {
                ex.Open(tempFile);

                // Data rows start at row index 7. The same offset is subtracted to get RowCount.
                var upperCount = 7;
                var rowIndex = upperCount;
                var num = 1;
                // One 入庫予定 code is drawn for the whole workbook, so every row shares it and later
                // forms a single 入庫予定 header.
                var code = SequenceUtil.Nextval("入庫予定コード", DBUtil);
                var year = DateTime.Now;
                while (true)
                {
                    // Reading stops at the first row whose column 1 is empty. Example: rows 7 to 9
                    // filled and row 10 empty gives RowCount = 10 - 7 = 3. A blank row in the
                    // middle ends the read early.
                    if (string.IsNullOrEmpty(ex.GetString(rowIndex, 1)))
                    {
                        RowCount = rowIndex - upperCount;
                        break;
                    }

                    var row = new ワーク入庫予定アップロードVO();
                    row.行番号 = num;
                    row.エラーフラグ = "0";
                    row.入庫予定_入庫予定コード = code;
                    row.入庫予定_仕入先コード = "ウィニング";
                    // The order date is the server's current date, formatted the same way as the
                    // planned date.
                    row.入庫予定_発注日 = year.ToString("yyyy/MM/dd");
                    // The planned date comes from header cell B4 for every row. .Value throws if
                    // GetDateTime returns null.
                    row.入庫予定_予定日 = ex.GetDateTime("B4").Value.ToString("yyyy/MM/dd");
                    row.入庫予定_備考 = null;

                    // Header cells G4 and B2 are copied into every row's header fields.
                    row.入庫予定_汎用1 = ex.GetString("G4");
                    row.入庫予定_汎用2 = ex.GetString("B2");
                    row.入庫予定_汎用3 = null;
                    row.入庫予定_汎用4 = null;
                    row.入庫予定_汎用5 = null;
                    row.入庫予定_汎用6 = null;
                    row.入庫予定_汎用7 = null;
                    row.入庫予定_汎用8 = null;

                    row.入庫予定_汎用9 = null;
                    row.入庫予定_汎用10 = null;
                    // Each detail row draws its own detail code, unlike the shared header code.
                    row.入庫予定明細_入庫予定明細コード = SequenceUtil.Nextval("入庫予定明細コード", DBUtil);
                    row.入庫予定明細_商品コード = ex.GetString(rowIndex, 1);
                    row.入庫予定明細_ロット = null;
                    row.入庫予定明細_有効期限 = null;
                    row.入庫予定明細_シリアル = null;
                    // The quantity stays a string here and is converted with ToIntValue only at
                    // registration.
                    row.入庫予定明細_予定数量 = ex.GetString(rowIndex, 6);

                    // Some columns fill two fields: column 5 goes to 汎用1 and 汎用4, column 4 to 汎用2
                    // and 汎用6, and column 1 to both the product code and 汎用5.
                    row.入庫予定明細_汎用1 = ex.GetString(rowIndex, 5);
                    row.入庫予定明細_汎用2 = ex.GetString(rowIndex, 4);
                    row.入庫予定明細_汎用3 = ex.GetString(rowIndex, 3);
                    row.入庫予定明細_汎用4 = ex.GetString(rowIndex, 5);
                    row.入庫予定明細_汎用5 = ex.GetString(rowIndex, 1);
                    row.入庫予定明細_汎用6 = ex.GetString(rowIndex, 4);
                    row.入庫予定明細_汎用7 = ex.GetString(rowIndex, 2);
                    row.入庫予定明細_汎用8 = null;
                    row.入庫予定明細_汎用9 = ex.GetString(rowIndex, 8);
                    row.入庫予定明細_汎用10 = "1";

                    ワーク入庫予定アップロードList.Add(row);
                    rowIndex++;
                    num++;
                }
            }
            File.Delete(tempFile);
            // A single connection serves every write below, so the commit or rollback covers the
            // deletes, the work rows, the file and the plans together.
            using (this.DBUtil = new DBUtil())
            {
                this.ファイルエラーLogic = new ファイルエラーLogic(SessionLoginUser, this.DBUtil);
                this.ワーク入庫予定アップロードLogic = new ワーク入庫予定アップロードLogic(SessionLoginUser, this.DBUtil);

                try
                {
                    this.ファイルエラーLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);                            // 全消しだと、他のファイルエラーlogicが使用できない
                    // Only this user's earlier work rows are removed, so a previous upload cannot
                    // mix into the check or the registration.
                    this.ワーク入庫予定アップロードLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);
                    this.ワーク入庫予定アップロードLogic.Register(ワーク入庫予定アップロードList, false);
                    // The update procedure runs before the check procedure. ProcessRegisterData
                    // later reads 仕入先ID and 商品ID from the work rows fetched back from the
                    // database, because the rows built above never set them.
                    this.ProcessModifyWorkData();

                    // ワークデータのチェック
                    this.ProcessCheckWorkData();
                    // Captured once, before any plan is registered, from the error rows the check
                    // procedure left for this user.
                    var noError = !this.HasError();
                    if (noError)
                    {
                        // ファイルデータの登録
                        ファイルID = this.SaveFile(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, 
                            data, new FileInfo(fileファイル_ファイル.PostedFile.FileName).Name, this.RowCount);

                        this.ProcessRegisterData();
                    }

                    // The commit also runs when errors were found, so the error rows and work rows
                    // persist for the error page to read.
                    this.DBUtil.Commit();

                    if (noError)
                    {
                        MessageAjax.SetInfo("アップロードしました。");
                        this.SetUpPage();
                    }
                    else
                    {
                        ファイルエラー.SessionReturnPath = "入庫予定アップロードExcel.aspx";
                        var pt = new PageTransfer("ファイルエラー.aspx");
                        pt.Redirect();
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a nonzero procedure status, undoes every write of
                    // this upload before the exception propagates.
                    this.DBUtil.Rollback();
                    throw;
                }
            }
        }

        protected void clbtn過去データ_Click(object sender, EventArgs e)
        {
            過去データ.SessionReturnPath = "入庫予定アップロードExcel.aspx";
            var pt = new PageTransfer("過去データ.aspx");
            pt.Redirect();
        }

        #endregion

        #region logics

        private ワーク入庫予定アップロードLogic ワーク入庫予定アップロードLogic;
        private ファイルエラーLogic ファイルエラーLogic;

        /// <summary>
        /// True when at least one file error row is recorded under the current user's ID. Requires
        /// ファイルエラーLogic to be set by the upload handler.
        /// </summary>
        public bool HasError()
        {
            return 0 < this.ファイルエラーLogic.CountBy更新ユーザID(SessionLoginUser.ユーザID);
        }

        #endregion

        /// <summary>
        /// ファイルアップロードワークの更新をおこなう
        /// </summary>
        protected void ProcessModifyWorkData()
        {
            var paramters = new Parameters();
            paramters.Add("@ユーザID", SessionLoginUser.ユーザID);
            paramters.Add("@更新日", this.DBUtil.Now);
            paramters.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);

            // The procedure gets the user, the database's current time and the file type. Any
            // nonzero status becomes an exception, which the upload handler turns into a rollback.
            var status = this.DBUtil.ExecuteProcedure("pr入庫予定アップロードアップデート", paramters);
            if (status != 0)
            {
                throw new Exception(string.Format("プロシージャ「{0}」の実行でエラーが生じました。エラーコード={1}", "pr入庫予定アップロードアップデート", status));
            }
        }

        /// <summary>
        /// ファイルアップロードワークのチェックをおこなう
        /// </summary>
        protected void ProcessCheckWorkData()
        {
            var paramters = new Parameters();
            paramters.Add("@ユーザID", SessionLoginUser.ユーザID);
            paramters.Add("@更新日", this.DBUtil.Now);
            paramters.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);

            // Same contract as the update procedure. Its result is read afterwards through
            // HasError, not through the status.
            var status = this.DBUtil.ExecuteProcedure("pr入庫予定アップロードチェック", paramters);
            if (status != 0)
            {
                throw new Exception(string.Format("プロシージャ「{0}」の実行でエラーが生じました。エラーコード={1}", "pr入庫予定アップロードチェック", status));
            }
        }

        /// <summary>
        /// データを登録する:入庫予定
        /// </summary>
        protected void ProcessRegisterData()
        {
            // Work rows are grouped by consecutive 入庫予定 code: a new header starts whenever the
            // code changes, and each detail goes to the last header. Example: codes X, X, Y give
            // two headers with 2 and 1 details. The same code appearing again after a different
            // one would start a separate header.
            var ワーク入庫予定アップロードLVOList = this.ワーク入庫予定アップロードLogic.Getワーク入庫予定アップロードLVOListBy更新ユーザID(SessionLoginUser.ユーザID);

            var 入庫予定List = new List<入庫予定VO>();
            string code = null;

            for (var i = 0; i < ワーク入庫予定アップロードLVOList.Count; i++)
            {
                var item = ワーク入庫予定アップロードLVOList[i];
                if (code != item.入庫予定_入庫予定コード)
                {
                    var 入庫予定 = new 入庫予定VO();
                    入庫予定.入庫予定コード = GeneratorUtil.ToStringValue(item.入庫予定_入庫予定コード);
                    入庫予定.仕入先ID = GeneratorUtil.ToStringValue(item.仕入先ID);
                    入庫予定.発注日 = GeneratorUtil.ToDateTimeValue(item.入庫予定_発注日);
                    入庫予定.予定日 = GeneratorUtil.ToDateTimeValue(item.入庫予定_予定日);
                    入庫予定.備考 = GeneratorUtil.ToStringValue(item.入庫予定_備考);
                    入庫予定.汎用1 = GeneratorUtil.ToStringValue(item.入庫予定_汎用1);
                    入庫予定.汎用2 = GeneratorUtil.ToStringValue(item.入庫予定_汎用2);
                    入庫予定.汎用3 = GeneratorUtil.ToStringValue(item.入庫予定_汎用3);
                    入庫予定.汎用4 = GeneratorUtil.ToStringValue(item.入庫予定_汎用4);
                    入庫予定.汎用5 = GeneratorUtil.ToStringValue(item.入庫予定_汎用5);
                    入庫予定.汎用6 = GeneratorUtil.ToStringValue(item.入庫予定_汎用6);
                    入庫予定.汎用7 = GeneratorUtil.ToStringValue(item.入庫予定_汎用7);
                    入庫予定.汎用8 = GeneratorUtil.ToStringValue(item.入庫予定_汎用8);
                    入庫予定.汎用9 = GeneratorUtil.ToStringValue(item.入庫予定_汎用9);
                    入庫予定.汎用10 = GeneratorUtil.ToStringValue(item.入庫予定_汎用10);
                    // Every header is linked to the file saved just before, so SaveFile must run
                    // before this method.
                    入庫予定.ファイルID = ファイルID;
                    入庫予定List.Add(入庫予定);
                    code = item.入庫予定_入庫予定コード;
                }

                var 入庫予定明細 = new 入庫予定明細VO();
                入庫予定明細.入庫予定明細コード = GeneratorUtil.ToStringValue(item.入庫予定明細_入庫予定明細コード);
                入庫予定明細.商品ID = GeneratorUtil.ToStringValue(item.商品ID);
                入庫予定明細.ロット = GeneratorUtil.ToStringValue(item.入庫予定明細_ロット);
                入庫予定明細.有効期限 = GeneratorUtil.ToDateTimeValue(item.入庫予定明細_有効期限);
                入庫予定明細.シリアル = GeneratorUtil.ToStringValue(item.入庫予定明細_シリアル);
                入庫予定明細.予定数量 = GeneratorUtil.ToIntValue(item.入庫予定明細_予定数量);
                入庫予定明細.汎用1 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用1);
                入庫予定明細.汎用2 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用2);
                入庫予定明細.汎用3 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用3);
                入庫予定明細.汎用4 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用4);
                入庫予定明細.汎用5 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用5);
                入庫予定明細.汎用6 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用6);
                入庫予定明細.汎用7 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用7);
                入庫予定明細.汎用8 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用8);
                入庫予定明細.汎用9 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用9);
                入庫予定明細.汎用10 = GeneratorUtil.ToStringValue(item.入庫予定明細_汎用10);
                // Details are appended to the header most recently added, which relies on a header
                // having been created for the first row.
                入庫予定List[入庫予定List.Count - 1].入庫予定明細List.Add(入庫予定明細);

            }

            var 入庫予定Logic = new 入庫予定Logic(SessionLoginUser, this.DBUtil);
            for (var i = 0; i < 入庫予定List.Count; i++)
            {
                入庫予定Logic.Register(入庫予定List[i], true);
            }
        }


        #region getter/setter

        //登録するファイルID
        private string ファイルID { get; set; }

        #endregion

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ファイル名"></param>
        protected string SaveFile(string アップロードレイアウトID, byte[] data, string ファイル名, int count)
        {
            // Stores the raw uploaded bytes. サイズ is their byte length and データ件数 is the row count
            // passed in.
            var ファイル = new ファイルVO
            {
                ファイル種別 = アップロードレイアウトID,
                ファイル名 = ファイル名,
                サイズ = data.Length,
                データ件数 = count,
                ファイル = data,
            };

            var logic = new ファイルLogic(SessionLoginUser, this.DBUtil);
            // The ID is read from the object that Register returns, not from the one passed in.
            ファイル = logic.Register(ファイル);

            return ファイル.ファイルID;
        }

        /// <summary>Shows the latest upload of the page's layout.</summary>
        private void SetUpPage_最新アップロード情報()
        {
            // Fills the five labels with the latest upload recorded for this layout's
            // アップロードレイアウトID.
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, lblファイル_データ件数, lblファイル_ファイルサイズ);
        }
    }
}
