/*
 * Reads an uploaded Excel order sheet and turns its detail rows into upload work records. Stored
 * procedures then adjust and check those records, and the result is registered as orders together
 * with the stored file. Page_Load resolves the upload type from the query string or the session
 * cache, then shows the layout name and the latest upload. The upload button handler does the
 * database work inside one DBUtil transaction and sets the DBUtil, the two Logic fields and ファイルID
 * that the later helpers read, so those helpers only work when called from inside it, in its
 * order. When the check finds errors, the work is committed and the user is sent to the error page
 * instead of orders being registered.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.IO.Util;
using Fenroto.Common.Util;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    /// <summary>任意フォーマットアップロードできる汎用アップロード画面</summary>
    public partial class アップロードExcel : BasePage
    {
        // Start / End -------------------------------------------------------------------------------------------

        // QueryString ------------------------------

        /// <summary>アップロードファイル種別ID を指定するキー。</summary>
        public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID";

        // Session ------------------------------

        private static readonly string SessionKey_アップロードファイル種別LVO = $"{typeof(アップロード単一).FullName}:アップロードファイル種別LVO";

        /// <summary>アップロードファイル種別LVO をセッションに保持する。</summary>
        public static アップロードファイル種別LVO Sessionアップロードファイル種別LVO
        {
            get
            {
                // The key is a static string, so every page instance in one session shares this
                // single slot, and opening the page for another type replaces the cached one. It
                // returns null until Page_Load has stored a type.
                return (アップロードファイル種別LVO)HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO];
            }
            set
            {
                HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO] = value;
            }
        }

        /// <summary>
        /// Created in the upload handler on the handler's DBUtil and read by ProcessRegisterData.
        /// Before the first upload it is null.
        /// </summary>
        private ワーク注文アップロードLogic ワーク注文アップロードLogic;

        /// <summary>
        /// Set in the upload handler and read by HasError, so HasError only works after the handler
        /// has created it.
        /// </summary>
        private ファイルエラーLogic ファイルエラーLogic;

        // Page_Load ---------------------------------------------------

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. On postbacks, only a successful upload calls
            // SetUpPage again.
            if (IsPostBack)
            {
                return;
            }

            PostBackControlIDList.Add(clbtnアップロード.ID);

            // Once the upload type is in the session, later loads reuse it unless the query string
            // names another type.
            // 設定データを取得する。
            string アップロードファイル種別ID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
            if (Sessionアップロードファイル種別LVO is null || (!string.IsNullOrEmpty(アップロードファイル種別ID) && アップロードファイル種別ID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
            {
                // With nothing cached and no ID given there is nothing to show, so both buttons
                // are hidden and SetUpPage is skipped, since it would dereference the null session
                // value.
                if (string.IsNullOrEmpty(アップロードファイル種別ID))
                {
                    MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");
                    clbtnアップロード.Visible = false;
                    clbtn過去データ.Visible = false;
                    return;
                }

                アップロードファイル種別Logic アップロードファイル種別Logic = new アップロードファイル種別Logic(SessionLoginUser);
                // The join loads 単一ファイルレイアウト along with the type; SetUpPage, the latest-upload
                // display and SaveFile all dereference it.
                Baseアップロードファイル種別Logic.Join join = new Baseアップロードファイル種別Logic.Join((アップロードファイル種別DAO) =>
                {
                    アップロードファイル種別DAO.Join単一ファイルレイアウト();
                });

                var アップロードファイル種別LVO = アップロードファイル種別Logic.Getアップロードファイル種別LVO(アップロードファイル種別ID, true, join);

                if (アップロードファイル種別LVO is null)
                {
                    MessageAjax.SetError($"ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={アップロードファイル種別ID}");
                    clbtnアップロード.Visible = false;
                    clbtn過去データ.Visible = false;
                    return;
                }

                // Cached only after a successful lookup, so an unknown ID leaves any earlier
                // cached type in the session while this request shows the error.
                Sessionアップロードファイル種別LVO = アップロードファイル種別LVO;
            }

            SetUpPage();
        }

        private void SetUpPage()
        {
            lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;

            SetUpPage_最新アップロード情報();
        }

        /// <summary>取り込んだレコード件数</summary>
        private int RowCount { get; set; } = 0;

        /// <summary>アップロード処理で使用する DBUtil。</summary>
        private DBUtil DBUtil { get; set; }

        /// <summary>アップロードするExcel ファイルの情報を取得します。</summary>
        protected void clbtnアップロード_Click(object sender, EventArgs e)
        {
            // Stops before the file is read when a validator such as the required-file check has
            // failed.
            if (!Page.IsValid)
            {
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            if (fileファイル_ファイル.PostedFile.ContentLength == 0)
            {
                // ファイルの中身が空だったら、アップロード不可
                MessageAjax.SetError("空のファイルはアップロードできません。");
                return;
            }

            // ワーク注文アップロード情報を取得
            byte[] file = fileファイル_ファイル.PostedFile.InputStream.ToBytes();

            // ExcelUtil opens workbooks by path, so the posted bytes are written to a temporary
            // file. The same byte array is kept for SaveFile.
            string tempFileName = Path.GetTempFileName();
            File.WriteAllBytes(tempFileName, file);

            List<ワーク注文アップロードVO> ワーク注文アップロードVOList = new List<ワーク注文アップロードVO>();

            // Set when either postal code cell is too short to split. It keeps the detail loop
            // from running and produces an error once the workbook block has ended.
            bool is郵便番号不正 = false;

            using (ExcelUtil excel = new ExcelUtil())
            {
                excel.Open(tempFileName);

                // 郵便番号C5・C15 が分割できる形式でない場合は、明細を読まずにエラーとする。
                if (!Is郵便番号形式(excel.GetString("C5")) || !Is郵便番号形式(excel.GetString("C15")))
                {
                    is郵便番号不正 = true;
                }

                // Detail rows are read from row 30 downward; r walks the rows while index stays as
                // the base for counting and numbering.
                int index = 30;

                int r = index;

                string 注文コード = null;

                // The base order code is the current local time to the minute, as 12 digits;
                // irregular uploads get an IR- prefix in front of it.
                if (rblイレギュラー区分.SelectedValue == "通常")
                {
                    // 注文コードに存在する発注予定日時
                    注文コード = DateTime.Now.ToString("yyyyMMddHHmm");
                }
                else
                {
                    // 注文コードに存在する発注予定日時
                    注文コード = DateTime.Now.ToString("IR-yyyyMMddHHmm");
                }

                int groupingCount = 0;

                int j = 0;

                // Reads one detail row per pass and stops at the first row whose first column is
                // empty, so a blank row ends the list. RowCount is set only on that break: rows 30
                // to 32 filled and 33 empty gives 3.
                while (!is郵便番号不正)
                {
                    if (string.IsNullOrEmpty(excel.GetString(r, 1)))
                    {
                        RowCount = r - index;
                        break;
                    }

                    // j is the 1-based position of the current detail row and drives the grouping
                    // below.
                    ++j;

                    // 分割数が指定されている場合は、連続採番を行う。
                    // 分割した最初は行はコード末尾に2桁の数字を付加
                    string tmp注文コード = null;

                    if (rbl注文分割.SelectedValue == "しない")
                    {
                        tmp注文コード = 注文コード;
                    }
                    else
                    {
                        // Parsed again on every row. Non-numeric text throws FormatException, and
                        // zero throws DivideByZeroException from the modulo that follows.
                        int 注文分割数 = int.Parse(txt分割注文数.Text);

                        // A new group starts every 注文分割数 rows. With 3, rows j=1 to 3 form group 01
                        // and j=4 to 6 form group 02, so codes end in -01, -02 and so on. The 0#
                        // format pads to two digits but prints three from group 100.
                        if ((j - 1) % 注文分割数 == 0)
                        {
                            ++groupingCount;
                        }

                        tmp注文コード = $"{注文コード}-{groupingCount:0#}";
                    }

                    // アップロード用エンティティー作成
                    ワーク注文アップロードVO wk = new ワーク注文アップロードVO
                    {
                        注文_注文コード = tmp注文コード,
                        注文_イレギュラー区分 = rblイレギュラー区分.SelectedValue,
                        注文_注文区分 = excel.GetString("B1"),
                        // 郵便番号C5：「314-2211」のような形式を想定して分割する
                        注文荷届先_郵便番号1 = excel.GetString("C5").Substring(0, 3),
                        注文荷届先_郵便番号2 = excel.GetString("C5").Substring(4, 4),
                        注文荷届先_都道府県 = excel.GetString("C6"),
                        注文荷届先_住所1 = excel.GetString("C7"),
                        注文荷届先_住所2 = excel.GetString("C8"),
                        注文荷届先_電話番号 = excel.GetString("C9"),
                        注文荷届先_FAX番号 = excel.GetString("C10"),
                        注文荷届先_住所3 = excel.GetString("C11"),
                        注文荷届先_荷届先名 = excel.GetString("C12"),
                        // 郵便番号C15：「314-2211」のような形式を想定して分割する
                        注文依頼主_郵便番号1 = excel.GetString("C15").Substring(0, 3),
                        注文依頼主_郵便番号2 = excel.GetString("C15").Substring(4, 4),
                        注文依頼主_都道府県 = excel.GetString("C16"),
                        注文依頼主_住所1 = excel.GetString("C17"),
                        注文依頼主_住所2 = excel.GetString("C18"),
                        注文依頼主_電話番号 = excel.GetString("C19"),
                        注文依頼主_FAX番号 = excel.GetString("C20"),
                        注文依頼主_住所3 = excel.GetString("C21"),
                        注文依頼主_依頼者名 = excel.GetString("C22"),
                        注文_配達指定時間帯名 = excel.GetString("C26"),

                        注文明細_注文明細コード = (r - index + 1).ToString(),
                        注文明細_商品コード = excel.GetString(r, 1),
                        注文明細_状態 = "良品",
                        注文明細_数量 = excel.GetString(r, 2),
                        注文明細_販売価格 = "0",
                        注文明細_消費税 = "0",
                        注文明細_税区分 = "内税",
                        注文明細_販売単価 = "0",
                        注文金額_合計 = "0",
                        注文金額_消費税 = "0",
                        注文金額_調整 = "0",
                        注文金額_手数料 = "0",
                        注文金額_送料 = "0",
                        注文金額_明細合計 = "0",
                        注文_伝票種別名 = "発払い",
                        注文_運送事業者名 = "ヤマト",
                        注文_注文日 = DateTime.Now.ToString("yyyy/MM/dd"),
                        // 明細汎用3項目
                        注文明細_汎用3 = excel.GetString(r, 4),
                        行番号 = r
                    };

                    // 配達指定日
                    DateTime? 配達指定日 = excel.GetDateTime("C25");

                    // Header cells such as C25 are read again for every detail row, so each work
                    // row carries a full copy of the header. When C25 yields no value, the
                    // delivery date stays unset.
                    if (配達指定日.HasValue)
                    {
                        wk.注文_配達指定日 = 配達指定日.Value.ToString("yyyy/MM/dd");
                    }

                    // Each work row keeps its sheet row as 行番号 and a detail code counted from 1 at
                    // row 30; sheet row 32 gives detail code 3. The detail code keeps counting
                    // across split groups rather than restarting.
                    ワーク注文アップロードVOList.Add(wk);

                    r++;
                }
            }

            // The temporary copy is removed once the ExcelUtil block has ended; the byte array
            // still holds the content for saving.
            File.Delete(tempFileName);

            // Checked only after the temporary file is removed, and before any database work, so a
            // bad postal code touches nothing in the database.
            if (is郵便番号不正)
            {
                MessageAjax.SetError("郵便番号（C5・C15）は「314-2211」のような形式で入力してください。");
                return;
            }

            // 整合性チェック
            using (DBUtil = new DBUtil())
            {
                // Both Logic objects share the handler's DBUtil, so every delete, insert and
                // procedure below runs in the transaction that is committed or rolled back at the
                // end.
                ファイルエラーLogic = new ファイルエラーLogic(SessionLoginUser, DBUtil);
                ワーク注文アップロードLogic = new ワーク注文アップロードLogic(SessionLoginUser, DBUtil);

                try
                {
                    // The user's earlier error and work rows are cleared first so that HasError
                    // and ProcessRegisterData see only this upload.
                    ファイルエラーLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);
                    // Common側でワーク削除する。契約書、運送事業者、伝票アップデートから実行されるため。
                    ワーク注文アップロードLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);
                    ワーク注文アップロードLogic.Register(ワーク注文アップロードVOList);

                    // The order matters: the update procedure works on the work rows just
                    // registered, then the check runs. HasError counts ファイルエラー rows for this user,
                    // which were emptied above, so any it finds come from these procedures.
                    ProcessModifyWorkData();

                    ProcessCheckWorkData();

                    bool hasError = HasError();

                    // ファイルID must be set before ProcessRegisterData, which copies it into every
                    // order it builds.
                    if (!hasError)
                    {
                        // ファイルのアップロード
                        ファイルID = SaveFile(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, file, new FileInfo(fileファイル_ファイル.PostedFile.FileName).Name, RowCount);

                        // ファイルの名寄せ----
                        ProcessRegisterData();
                    }

                    // Commits in both cases, so with errors the work and error rows stay in the
                    // database while no file or orders have been added.
                    DBUtil.Commit();

                    if (!hasError)
                    {
                        MessageAjax.SetInfo("アップロードしました。");
                        SetUpPage();
                    }
                    else
                    {
                        // The error page is told to return to this page.
                        ファイルエラー.SessionReturnPath = "アップロードExcel.aspx";
                        new PageTransfer("ファイルエラー.aspx").Redirect();
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a nonzero procedure result, undoes everything since
                    // the deletes and is then rethrown.
                    DBUtil.Rollback();
                    throw;
                }
            }
        }

        protected void clbtn過去データ_Click(object sender, EventArgs e)
        {
            // The return path is set before redirecting so the past-data page can come back here.
            過去データ.SessionReturnPath = "アップロードExcel.aspx";
            new PageTransfer("過去データ.aspx").Redirect();
        }

        #region エラー件数取得

        /// <summary>エラーの有無を取得する。</summary>
        public bool HasError() => ファイルエラーLogic.CountBy更新ユーザID(SessionLoginUser.ユーザID, true) > 0;

        /// <summary>郵便番号を 3 桁と 4 桁に分割できる長さかを判定する。</summary>
        private static bool Is郵便番号形式(string value) => value != null && value.Length >= 8;

        #endregion

        /// <summary>PreRenderイベント ハンドラ</summary>
        protected override void Page_PreRender(object sender, EventArgs e)
        {
            base.Page_PreRender(sender, e);

            // 注文分割の指定によって、表示切替え
            if (rbl注文分割.SelectedValue == "する")
            {
                // Shown only for "する", while the upload loop treats every value other than "しない"
                // as splitting, so both checks must use matching values.
                plh分割注文数.Visible = true;
            }
            else
            {
                plh分割注文数.Visible = false;
            }
        }

        #region アップロード処理

        #region アップロードProcess

        /// <summary>
        /// Runs the update procedure over this user's work rows for the cached file type, using the
        /// handler's DBUtil. A nonzero return becomes an exception so the handler's catch rolls
        /// back.
        /// </summary>
        protected void ProcessModifyWorkData()
        {
            Parameters パラメータ = new Parameters();
            パラメータ.Add("@ユーザID", SessionLoginUser.ユーザID);
            パラメータ.Add("@更新日", DBUtil.Now);
            パラメータ.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);
            int result = DBUtil.ExecuteProcedure("pr注文アップロードアップデート", パラメータ);

            if (result != 0)
            {
                throw new Exception($"プロシージャ「pr注文アップロードアップデート」の実行でエラーが生じました。エラーコード={result}");
            }
        }

        /// <summary>
        /// Takes the same parameters as the update step, and a nonzero result aborts the upload the
        /// same way.
        /// </summary>
        protected void ProcessCheckWorkData()
        {
            Parameters パラメータ = new Parameters();
            パラメータ.Add("@ユーザID", SessionLoginUser.ユーザID);
            パラメータ.Add("@更新日", DBUtil.Now);
            パラメータ.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);
            int result = DBUtil.ExecuteProcedure("pr注文アップロードチェック", パラメータ);

            if (result != 0)
            {
                throw new Exception($"プロシージャ「pr注文アップロードチェック」の実行でエラーが生じました。エラーコード={result}");
            }
        }

        #endregion

        #region アップロードRegisterDate

        /// <summary>アップロードワークのデータを VO に格納し、注文として登録する。</summary>
        protected void ProcessRegisterData()
        {
            // Sorting by order code then detail code puts all rows of one order next to each
            // other, which the grouping loop below depends on.
            var wkLVOList = ワーク注文アップロードLogic.Getワーク注文アップロードLVOListBy更新ユーザID(
                SessionLoginUser.ユーザID,
                new SortInfo("ワーク注文アップロード.注文_注文コード," +
                "ワーク注文アップロード.注文明細_注文明細コード", SortOrderType.Asc),
                true
            );

            List<注文VO> 注文VOList = new List<注文VO>();

            string 注文コード = null;

            // Walks the sorted rows once. It opens a new 注文VO whenever the order code differs from
            // the last one opened and adds every row as a detail of the latest order.
            for (int i = 0; i < wkLVOList.Count; i++)
            {
                var wkVO = wkLVOList[i];

                ///// 注文情報
                if ((StringValue)注文コード != wkVO.注文_注文コード)
                {
                    // Fields such as 運送事業者ID, 伝票種別ID, 配達指定時間帯ID and 得意先ID are not set when the
                    // sheet is read, so they come from the work table as the procedures left it.
                    // Header values are taken from the row that opens each order.
                    var 注文VO = new 注文VO
                    {
                        注文コード = GeneratorUtil.ToStringValue((string)wkVO.注文_注文コード),
                        注文日 = GeneratorUtil.ToDateTimeValue((string)wkVO.注文_注文日),
                        注文区分 = GeneratorUtil.ToStringValue((string)wkVO.注文_注文区分),
                        運送事業者ID = GeneratorUtil.ToStringValue((string)wkVO.運送事業者ID),
                        伝票種別ID = GeneratorUtil.ToStringValue((string)wkVO.伝票種別ID),
                        配達指定日 = GeneratorUtil.ToDateTimeValue((string)wkVO.注文_配達指定日),
                        配達指定時間帯ID = GeneratorUtil.ToStringValue((string)wkVO.配達指定時間帯ID),
                        伝票品名 = GeneratorUtil.ToStringValue((string)wkVO.注文_伝票品名),
                        伝票備考 = GeneratorUtil.ToStringValue((string)wkVO.注文_伝票備考),
                        備考 = GeneratorUtil.ToStringValue((string)wkVO.注文_備考),
                        イレギュラー区分 = GeneratorUtil.ToStringValue((string)wkVO.注文_イレギュラー区分),
                        イレギュラー理由 = GeneratorUtil.ToStringValue((string)wkVO.注文_イレギュラー理由),

                        汎用1 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用1),
                        汎用2 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用2),
                        汎用3 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用3),
                        汎用4 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用4),
                        汎用5 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用5),
                        汎用6 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用6),
                        汎用7 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用7),
                        汎用8 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用8),
                        汎用9 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用9),
                        汎用10 = GeneratorUtil.ToStringValue((string)wkVO.注文_汎用10),

                        注文依頼主 =
                        {
                            依頼者名 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_依頼者名),
                            郵便番号1 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_郵便番号1),
                            郵便番号2 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_郵便番号2),
                            都道府県 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_都道府県),
                            住所1 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_住所1),
                            住所2 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_住所2),
                            住所3 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_住所3),
                            電話番号 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_電話番号),
                            FAX番号 = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_FAX番号),
                            メールアドレス = GeneratorUtil.ToStringValue((string)wkVO.注文依頼主_メールアドレス)
                        },

                        注文荷届先 =
                        {
                            荷届先名 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_荷届先名),
                            郵便番号1 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_郵便番号1),
                            郵便番号2 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_郵便番号2),
                            都道府県 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_都道府県),
                            住所1 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_住所1),
                            住所2 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_住所2),
                            住所3 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_住所3),
                            電話番号 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_電話番号),
                            FAX番号 = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_FAX番号),
                            メールアドレス = GeneratorUtil.ToStringValue((string)wkVO.注文荷届先_メールアドレス),
                            得意先ID = GeneratorUtil.ToStringValue((string)wkVO.得意先ID)
                        },

                        注文金額 =
                        {
                            明細合計 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_明細合計),
                            送料 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_送料),
                            手数料 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_手数料),
                            調整 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_調整),
                            消費税 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_消費税),
                            合計 = GeneratorUtil.ToIntValue((string)wkVO.注文金額_合計)
                        },
                        ファイルID = ファイルID
                    };

                    注文VOList.Add(注文VO);
                    // Remembering the code is what makes the following rows with the same code
                    // attach to this order instead of opening another.
                    注文コード = (string)wkVO.注文_注文コード;
                }

                ///// 注文明細情報
                var 注文明細VO = new 注文明細VO()
                {
                    注文明細コード = GeneratorUtil.ToStringValue((string)wkVO.注文明細_注文明細コード),
                    商品ID = GeneratorUtil.ToStringValue((string)wkVO.商品ID),
                    ロット = GeneratorUtil.ToStringValue((string)wkVO.注文明細_ロット),
                    有効期限 = GeneratorUtil.ToDateTimeValue((string)wkVO.注文明細_有効期限),
                    状態 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_状態),
                    シリアル = GeneratorUtil.ToStringValue((string)wkVO.注文明細_シリアル),
                    数量 = GeneratorUtil.ToIntValue((string)wkVO.注文明細_数量),
                    販売単価 = GeneratorUtil.ToIntValue((string)wkVO.注文明細_販売単価),
                    税区分 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_税区分),
                    消費税 = GeneratorUtil.ToIntValue((string)wkVO.注文明細_消費税),
                    販売価格 = GeneratorUtil.ToIntValue((string)wkVO.注文明細_販売価格),
                    汎用1 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用1),
                    汎用2 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用2),
                    汎用3 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用3),
                    汎用4 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用4),
                    汎用5 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用5),
                    汎用6 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用6),
                    汎用7 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用7),
                    汎用8 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用8),
                    汎用9 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用9),
                    汎用10 = GeneratorUtil.ToStringValue((string)wkVO.注文明細_汎用10)
                };

                // Details go to the most recently opened order, which because of the sort is the
                // one carrying this row's code.
                注文VOList[注文VOList.Count - 1].注文明細List.Add(注文明細VO);
            }

            // Orders are registered with their details on the same DBUtil, so an exception here
            // also rolls back the saved file and the work rows.
            注文Logic 注文Logic = new 注文Logic(SessionLoginUser, DBUtil);

            for (int i = 0; i < 注文VOList.Count; i++)
            {
                注文Logic.登録(注文VOList[i]);
            }
        }
        #endregion

        #region ファイル取得 -----

        /// <summary>
        /// Set by the upload handler from SaveFile's result and read by ProcessRegisterData; null
        /// until an error-free upload saves its file.
        /// </summary>
        private string ファイルID { get; set; }

        // ファイル保存 ---------------------

        /// <summary>
        /// アップロードされたファイルを DBUtil で保存する。
        /// </summary>
        protected string SaveFile(string アップロードレイアウトID, byte[] data, string ファイル名, int count)
        {
            // サイズ is the byte length of the upload, and データ件数 is the detail row count passed in,
            // which the handler supplies as RowCount.
            var ファイルVO = new ファイルVO
            {
                ファイル種別 = アップロードレイアウトID,
                ファイル名 = ファイル名,
                サイズ = data.Length,
                データ件数 = count,
                ファイル = data
            };

            var ファイルLogic = new ファイルLogic(SessionLoginUser, DBUtil);

            // Register returns the stored VO, whose ファイルID is the identifier the registered orders
            // then reference.
            ファイルVO = ファイルLogic.Register(ファイルVO);

            return (string)ファイルVO.ファイルID;
        }

        # endregion

        #endregion

        /// <summary>Shows the latest upload of the page's layout.</summary>
        private void SetUpPage_最新アップロード情報()
        {
            // Fills the five labels for the layout's latest upload, so it needs the session type
            // loaded with its layout. It runs again after a successful upload to show the new
            // file.
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, lblファイル_データ件数, lblファイル_ファイルサイズ);
        }
    }
}
