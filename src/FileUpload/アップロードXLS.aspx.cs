/*
 * Lets a user upload an Excel file for one upload type, whose ID comes from the query string and
 * whose settings are cached in session. The first request resolves that type together with its
 * single-file layout. It then shows the layout name and the latest upload of that layout. The
 * upload button creates the processing class named in the type's settings by reflection and hands
 * it the posted stream and one DBUtil. A completed run shows a message and refreshes the labels,
 * and an incomplete one goes to ファイルエラー.aspx with this page as the return path.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Data;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class アップロードXLS : BasePage
    {
        protected Label lblレイアウト_レイアウト名;
        protected System.Web.UI.WebControls.FileUpload fileファイル_ファイル;
        protected RequiredFieldValidator vreqファイル_ファイル;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル_ファイル;
        protected Label lblファイル_更新日;
        protected Label lblファイル_更新者;
        protected Label lblファイル_ファイル名;
        protected Label lblファイル_データ件数;
        protected Label lblファイル_ファイルサイズ;
        protected CoolButton clbtnアップロード;
        protected CoolButton clbtn過去データ;

        public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID";

        private DBUtil DBUtil { get; set; }

        /// <summary>
        /// The key is built from the full name of アップロード単一, not of this class, so any code using
        /// that same key shares this session entry.
        /// </summary>
        private static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO", typeof(アップロード単一).FullName);
        public static アップロードファイル種別LVO Sessionアップロードファイル種別LVO
        {
            get { return (アップロードファイル種別LVO)HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO]; }
            set { HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks return here, so the upload type is resolved and the labels are filled only
            // on the initial request.
            if (IsPostBack) { return; }

            PostBackControlIDList.Add(this.clbtnアップロード.ID);

            // A type already in session is reused unless the query string names a different one.
            string _アップロードファイル種別ID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
            if (Sessionアップロードファイル種別LVO == null
                || (!string.IsNullOrEmpty(_アップロードファイル種別ID) && _アップロードファイル種別ID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
            {
                // Reached only when nothing usable is in session and no ID is given; both buttons
                // are hidden so no upload can start without a type.
                if (string.IsNullOrEmpty(_アップロードファイル種別ID))
                {
                    MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");
                    this.clbtnアップロード.Visible = false;
                    this.clbtn過去データ.Visible = false;
                    return;
                }

                // Per the inline comment, an unknown ID yields null, which the check below
                // handles; the join loads 単一ファイルレイアウト, which SetUpPage reads for the layout name.
                アップロードファイル種別LVO vo = new アップロードファイル種別Logic(SessionLoginUser).Getアップロードファイル種別LVO(
                    _アップロードファイル種別ID,
                    // true・・・存在しない場合nullを返す
                    true,
                    item => item.Join単一ファイルレイアウト()
                );

                if (vo == null)
                {
                    MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", _アップロードファイル種別ID));
                    this.clbtnアップロード.Visible = false;
                    this.clbtn過去データ.Visible = false;
                    return;
                }

                Sessionアップロードファイル種別LVO = vo;
            }

            SetUpPage();
        }

        /// <summary>
        /// データ⇔コントロールの値セット→画面作成。クエリ・セッション・プロパティ・DBからデータをとる
        /// </summary>
        private void SetUpPage()
        {
            this.lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;

            SetUpPage_最新アップロード情報();
        }

        /// <summary>Shows the latest upload of the page's layout.</summary>
        private void SetUpPage_最新アップロード情報()
        {
            最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, lblファイル_データ件数, lblファイル_ファイルサイズ);
        }

        #region アップロードボタン
        protected void clbtnアップロード_Click(object sender, EventArgs e)
        {
            // 未入力チェックなど
            if (!this.Page.IsValid) { MaintainScrollPositionOnPostBack = false; return; }

            // The required-field validator only checks that a file was chosen; a chosen file of
            // zero bytes is rejected here, before any database work.
            if (fileファイル_ファイル.PostedFile.ContentLength == 0)
            {
                MessageAjax.SetError("空のファイルはアップロードできません。");
                return;
            }

            using (DBUtil dbUtil = new DBUtil(false))
            {
                try
                {
                    bool b完了 = false;

                    {
                        // アップロードファイルの利用状況によって、アップロードクラスを切り替える
                        // Reflection
                        string _アセンブリ = string.Format("{0}bin\\{1}", HttpContext.Current.Request.PhysicalApplicationPath, Sessionアップロードファイル種別LVO.アセンブリ名);

                        BaseExcelFileUploadLogic excelFileUploadLogic = (BaseExcelFileUploadLogic)Fenroto.Common.Reflection.ReflectionUtil.CreateInstance(
                            _アセンブリ, Sessionアップロードファイル種別LVO.クラス名,
                            new object[] { Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value, SessionLoginUser, dbUtil });

                        // Only the file-name part of the client-supplied name is passed on.
                        b完了 = excelFileUploadLogic.Process(fileファイル_ファイル.PostedFile.InputStream, Path.GetFileName(fileファイル_ファイル.FileName));
                    }

                    // Commit runs before b完了 is checked, so whatever Process wrote is committed
                    // both when it completes and when it reports file errors; only exceptions roll
                    // back.
                    dbUtil.Commit();

                    if (b完了)
                    {
                        MessageAjax.SetInfo("アップロードしました。");
                        SetUpPage();
                    }
                    else
                    {
                        ファイルエラー.SessionReturnPath = "アップロードXLS.aspx";
                        new PageTransfer("ファイルエラー.aspx").Redirect();
                    }
                }
                catch (UserException e1)
                {
                    // A UserException is rolled back and shown as a message on this page; any
                    // other exception is rolled back and rethrown.
                    dbUtil.Rollback();
                    MessageAjax.SetError(e1.Message);
                    return;
                }
                catch
                {
                    dbUtil.Rollback();
                    throw;
                }
            }

        }
        #endregion

        #region 過去データボタン
        protected void clbtn過去データ_Click(object sender, EventArgs e)
        {
            過去データ.SessionReturnPath = "アップロードXLS.aspx";
            new PageTransfer("過去データ.aspx").Redirect();
        }
        #endregion
    }
}
