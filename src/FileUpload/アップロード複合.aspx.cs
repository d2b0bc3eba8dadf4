/*
 * Upload page for a header file and a detail file together, under an upload type taken from the
 * UploadFileTypeID query parameter. First load works as in the single-file page, but the cached
 * type record is joined with both the header and the detail layout, and two latest-upload panels
 * are filled. On upload, the logic class named in the type record is created by reflection from
 * the type's assembly in the bin folder, and both streams go to its Process method. Its result is
 * committed either way. On true the page refreshes; on false the user is sent to ファイルエラー, with
 * this page as the return path.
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
using Fenroto.Common.Reflection;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    /// <summary>
    ///アップロード複合 の概要の説明です。
    /// </summary>
    public partial class アップロード複合 : BasePage
    {
        protected Label lblレイアウトヘッダ_レイアウト名;
        protected System.Web.UI.WebControls.FileUpload fileファイルヘッダ_ファイル;
        protected RequiredFieldValidator vreqファイルヘッダ_ファイル;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreqファイルヘッダ_ファイル;
        protected Label lblファイルヘッダ_更新日;
        protected Label lblファイルヘッダ_更新者;
        protected Label lblファイルヘッダ_ファイル名;
        protected Label lblファイルヘッダ_データ件数;
        protected Label lblファイルヘッダ_ファイルサイズ;
        protected Label lblレイアウト明細_レイアウト名;
        protected System.Web.UI.WebControls.FileUpload fileファイル明細_ファイル;
        protected RequiredFieldValidator vreqファイル明細_ファイル;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル明細_ファイル;
        protected Label lblファイル明細_更新日;
        protected Label lblファイル明細_更新者;
        protected Label lblファイル明細_ファイル名;
        protected Label lblファイル明細_データ件数;
        protected Label lblファイル明細_ファイルサイズ;
        protected CoolButton clbtnアップロード;
        protected CoolButton clbtn過去データ;

        public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID"; //文字列は自由に

        #region Session
        /// <summary>
        /// Same key string as アップロード汎用 (both use typeof(アップロード単一)), so the two pages share one
        /// cached LVO; an LVO cached by the single-file page lacks the header and detail joins
        /// unless the query ID differs and forces a reload.
        /// </summary>
        private static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO", typeof(アップロード単一).FullName);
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
            if (IsPostBack)
            {
            }
            else
            {
                //偽ポストバックリストに追加
                PostBackControlIDList.Add(clbtnアップロード.ID);

                //アップロードファイル種別IDの取得
                String アップロードファイル種別ID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
                // Example: the slot holds type B from another page, and the query asks for A; the
                // IDs differ, so A is loaded with both joins.
                if (Sessionアップロードファイル種別LVO == null || (!string.IsNullOrEmpty(アップロードファイル種別ID) && アップロードファイル種別ID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
                {
                    if (string.IsNullOrEmpty(アップロードファイル種別ID))
                    {
                        MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");

                        clbtnアップロード.Visible = false;
                        clbtn過去データ.Visible = false;
                        return;
                    }


                    //アップロードファイル種別IDから、アップロードファイル種別LVOを取得
                    アップロードファイル種別Logic logic = new アップロードファイル種別Logic(SessionLoginUser);
                    // Both joins are needed, because SetUpPage reads 複合ヘッダレイアウト and 複合明細レイアウト from
                    // the result.
                    アップロードファイル種別LVO アップロードファイル種別LVO = logic.Getアップロードファイル種別LVO(アップロードファイル種別ID, true,
                        アップロードファイル種別DAO =>
                        {
                            アップロードファイル種別DAO.Join複合ヘッダレイアウト();
                            アップロードファイル種別DAO.Join複合明細レイアウト();
                        }
                    );
                    //値があるかチェックする
                    if (アップロードファイル種別LVO == null)
                    {
                        MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", アップロードファイル種別ID));

                        clbtnアップロード.Visible = false;
                        clbtn過去データ.Visible = false;
                        return;
                    }
                    // Cached only after a successful lookup, so errors leave the earlier value in
                    // place.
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
        private static void Ruleset明細(ファイルDAO ファイルDAO)
        {
            ファイルDAO.Join更新ユーザ();
        }
        private void SetUpPage()
        {
            //「レイアウト名」を画面表示する
            lblレイアウトヘッダ_レイアウト名.Text = Sessionアップロードファイル種別LVO.複合ヘッダレイアウト.レイアウト名;
            // Both layout names must be present, or this line throws before the latest-upload
            // panels are filled.
            lblレイアウト明細_レイアウト名.Text = Sessionアップロードファイル種別LVO.複合明細レイアウト.レイアウト名;

            //最新のアップロードファイルを表示する
            SetUpPage_最新アップロード情報ヘッダ();
            SetUpPage_最新アップロード情報明細();
        }

        /// <summary>Shows the latest upload of the header layout.</summary>
        private void SetUpPage_最新アップロード情報ヘッダ()
        {
            // Unlike the single-file page, this passes a real label for the data count, so the
            // count is shown.
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.複合ヘッダレイアウトID, lblファイルヘッダ_更新日, lblファイルヘッダ_更新者, lblファイルヘッダ_ファイル名, lblファイルヘッダ_データ件数, lblファイルヘッダ_ファイルサイズ);
        }

        /// <summary>Shows the latest upload of the detail layout.</summary>
        private void SetUpPage_最新アップロード情報明細()
        {
            // Same as the header panel, keyed by the detail layout ID.
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.複合明細レイアウトID, lblファイル明細_更新日, lblファイル明細_更新者, lblファイル明細_ファイル名, lblファイル明細_データ件数, lblファイル明細_ファイルサイズ);
        }

        protected void clbtnアップロード_Click(object sender, EventArgs e)
        {
            //表示できない箇所をチェックする
            if (!Page.IsValid)
            {
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // If either file is empty, neither is processed: the check runs before the transaction
            // and before the logic is created.
            if (fileファイルヘッダ_ファイル.PostedFile.ContentLength == 0 || fileファイル明細_ファイル.PostedFile.ContentLength == 0 )
            {
                MessageAjax.SetError("空のファイルはアップロードできません。");
                return;
            }

            using (DBUtil dbUtil = new DBUtil())
            {
                try
                {
                    // Folder path of the type's assembly, for example C:\app\ plus X.dll gives
                    // C:\app\bin\X.dll; it tells ReflectionUtil where to load the class from.
                    string nwasDirPath = string.Format("{0}bin\\{1}", HttpContext.Current.Request.PhysicalApplicationPath, Sessionアップロードファイル種別LVO.アセンブリ名);
                    // The type ID, login user and dbUtil are passed to the constructor of the
                    // class named in the record. If that class is not a
                    // BaseCombinedFileUploadLogic, the cast throws InvalidCastException. .Value
                    // throws if the ID is null. The general catch rolls back and rethrows in both
                    // cases.
                    BaseCombinedFileUploadLogic cfileLogic = (BaseCombinedFileUploadLogic)ReflectionUtil.CreateInstance(nwasDirPath, Sessionアップロードファイル種別LVO.クラス名, 
                        Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value, SessionLoginUser, dbUtil);
                    // The header stream and name go first, then the detail stream and name.
                    bool success =cfileLogic.Process(fileファイルヘッダ_ファイル.PostedFile.InputStream, Path.GetFileName(fileファイルヘッダ_ファイル.FileName)
                        , fileファイル明細_ファイル.PostedFile.InputStream, Path.GetFileName(fileファイル明細_ファイル.FileName));

                    // The commit happens before success is checked, so whatever Process wrote is
                    // kept even when it returns false; the error page then reads its list from the
                    // database.
                    dbUtil.Commit();

                    if (success)
                    {
                        //アップロードに成功した場合、
                        MessageAjax.SetInfo("アップロードしました。");

                        //ページの初期化
                        SetUpPage();
                    }
                    else
                    {
                        // Lets the error page's back button return to this upload page.
                        ファイルエラー.SessionReturnPath = "アップロード複合.aspx";
                        new PageTransfer("ファイルエラー.aspx").Redirect();
                    }
                }
                catch (UserException uex)
                {
                    // The rollback undoes partial writes, and the message is shown in place.
                    dbUtil.Rollback();

                    MessageAjax.SetError(uex.Message);
                }
                catch (Exception)
                {
                    // Unexpected errors are rolled back and rethrown as is.
                    dbUtil.Rollback();
                    throw;
                }
            }
        }

        protected void clbtn過去データ_Click(object sender, EventArgs e)
        {
            // The past-data page uses this path to come back here.
            過去データ.SessionReturnPath = "アップロード複合.aspx";

            new PageTransfer("過去データ.aspx").Redirect();
        }

        #endregion
    }
}
