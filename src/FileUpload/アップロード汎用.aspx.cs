/*
 * Upload page for a single file, whose upload type comes from the UploadFileTypeID query
 * parameter. On first load that type's record, joined with its single-file layout, is looked up
 * and cached in session. If the ID is missing or unknown, an error is shown and both buttons are
 * hidden. SetUpPage then shows the layout name and the latest upload. The upload button rejects
 * empty files, runs 汎用アップロードLogic inside a DBUtil transaction and commits, or rolls back on
 * failure. A UserException is shown to the user and any other exception is rethrown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Web.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Common.Util.Exception;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    /// <summary>
    ///アップロード汎用 の概要の説明です。
    /// </summary>
    public partial class アップロード汎用 : BasePage
    {
        protected Label lblレイアウト_レイアウト名;
        protected System.Web.UI.WebControls.FileUpload fileファイル_ファイル;
        protected RequiredFieldValidator vreqファイル_ファイル;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル_ファイル;
        protected Label lblファイル_更新日;
        protected Label lblファイル_更新者;
        protected Label lblファイル_ファイル名;
        protected Label lblファイル_ファイルサイズ;
        protected CoolButton clbtnアップロード;
        protected CoolButton clbtn過去データ;

        /// <summary>
        /// Name of the query-string parameter that carries the upload type ID; it is read only on
        /// the first, non-postback load.
        /// </summary>
        public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID"; //文字列は自由に

        #region Session
        /// <summary>
        /// The key is built from typeof(アップロード単一).FullName, not this class, so it is the same
        /// string that アップロード複合 builds, and both pages read and write one session slot; Page_Load
        /// reloads whenever the query ID differs from the cached one.
        /// </summary>
        private static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO", typeof(アップロード単一).FullName);
        /// <summary>
        /// Static, but it goes through HttpContext.Current.Session, so it works only during a
        /// request that has session state.
        /// </summary>
        public static アップロードファイル種別LVO Sessionアップロードファイル種別LVO
        {
            get { return (アップロードファイル種別LVO)HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO]; }
            set { HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO] = value; }
        }
        #endregion

        #region DefferedExecuteURL
        #endregion

        #region ViewState
        #endregion

        #region Column
        #endregion

        #region Event handlers
        /// <summary>
        /// The type settings are read from the query string while the session slot is empty or holds
        /// another type; after that the cached LVO is used.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks reuse the LVO cached on the first load; nothing is looked up again.
            if (IsPostBack)
            {
            }
            else
            {
                //偽ポストバックリストに追加
                PostBackControlIDList.Add(clbtnアップロード.ID);

                //アップロードファイル種別IDの取得
                String アップロードファイル種別ID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
                // Three cases: nothing cached, then load; cached type B but query asks for A, then
                // load A; query empty while something is cached, then the cached type is used
                // without an error.
                if (Sessionアップロードファイル種別LVO == null || (!string.IsNullOrEmpty(アップロードファイル種別ID) && アップロードファイル種別ID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
                {
                    // Reaching this point with an empty ID means nothing was cached either, so the
                    // page has no type to work with.
                    if (string.IsNullOrEmpty(アップロードファイル種別ID))
                    {
                        MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");

                        // SetUpPage is skipped by the return, because it would dereference the
                        // null session LVO.
                        clbtnアップロード.Visible = false;
                        clbtn過去データ.Visible = false;
                        return;
                    }


                    //アップロードファイル種別IDから、アップロードファイル種別LVOを取得
                    アップロードファイル種別Logic logic = new アップロードファイル種別Logic(SessionLoginUser);
                    // The join is required: SetUpPage reads 単一ファイルレイアウト from the result and
                    // expects it to be filled.
                    アップロードファイル種別LVO アップロードファイル種別LVO = logic.Getアップロードファイル種別LVO(アップロードファイル種別ID, true,
                        アップロードファイル種別DAO => アップロードファイル種別DAO.Join単一ファイルレイアウト()
                    );
                    //値があるかチェックする
                    if (アップロードファイル種別LVO == null)
                    {
                        // The ID that was requested is part of the message, so the missing setting
                        // can be found.
                        MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", アップロードファイル種別ID));

                        clbtnアップロード.Visible = false;
                        clbtn過去データ.Visible = false;
                        return;
                    }
                    // The session is written only after a successful lookup; a failed lookup
                    // leaves the earlier value in place.
                    Sessionアップロードファイル種別LVO = アップロードファイル種別LVO;
                }


                //ページの初期化
                SetUpPage();
            }
        }

        private static void Ruleset(ファイルDAO ファイルDAO)
        {
            ファイルDAO.Join更新ユーザ();
        }

        private void SetUpPage()
        {
            //「レイアウト名」を画面表示する
            lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;

            //最新のアップロードファイルを表示する
            SetUpPage_最新アップロード情報();
        }

        /// <summary>Shows the latest upload of the page's layout (it shows no data count).</summary>
        private void SetUpPage_最新アップロード情報()
        {
            // A new Label that is not on the page takes the data-count slot, so whatever SetUp
            // writes there is never shown.
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, new Label(), lblファイル_ファイルサイズ);
        }

        protected void clbtnアップロード_Click(object sender, EventArgs e)
        {
            //表示できない箇所をチェックする
            if (!Page.IsValid)
            {
                // Turns off scroll restore for this response, so the page does not keep the
                // previous scroll position after failed validation.
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // The required validator only checks that a file was chosen; a zero-byte file passes
            // it, so it is caught here, before any transaction opens.
            if (fileファイル_ファイル.PostedFile.ContentLength == 0)
            {
                MessageAjax.SetError("空のファイルはアップロードできません。");
                return;
            }

            // dbUtil is disposed when the using block ends, including when the general catch
            // rethrows.
            using (DBUtil dbUtil = new DBUtil())
            {
                try
                {
                    // The type record's assembly name under the application's bin folder; for
                    // example, root C:\app\ and assembly X.dll give C:\app\bin\X.dll.
                    string nwasDirPath = string.Format("{0}bin\\{1}", HttpContext.Current.Request.PhysicalApplicationPath, Sessionアップロードファイル種別LVO.アセンブリ名);

                    汎用アップロードLogic uploadLogic = new 汎用アップロードLogic(Sessionアップロードファイル種別LVO.アップロードファイル種別ID, SessionLoginUser, dbUtil);
                    // Path.GetFileName drops any directory part that the browser sent with the
                    // file name, so only the bare name is passed on.
                    uploadLogic.Process(fileファイル_ファイル.PostedFile.InputStream, Path.GetFileName(fileファイル_ファイル.FileName));

                    // Committed before SetUpPage, so the latest-upload panel reads the upload just
                    // saved.
                    dbUtil.Commit();

                    //アップロードに成功した場合、
                    MessageAjax.SetInfo("アップロードしました。");

                    //ページの初期化
                    SetUpPage();
                }
                catch (UserException uex)
                {
                    // User-facing errors: the rollback discards partial writes, the message is
                    // shown and the page stays as it was.
                    dbUtil.Rollback();

                    MessageAjax.SetError(uex.Message);
                }
                catch (Exception)
                {
                    dbUtil.Rollback();
                    // Any other failure is rolled back and rethrown as is, to the application's
                    // error handling.
                    throw;
                }
            }
        }

        protected void clbtn過去データ_Click(object sender, EventArgs e)
        {
            // The past-data page uses this path to come back here.
            過去データ.SessionReturnPath = "アップロード汎用.aspx";

            new PageTransfer("過去データ.aspx").Redirect();
        }

        #endregion
    }
}
