/*
 * Handles application-wide events. At start it loads the system settings, takes the page-size list
 * from them, and records in application state whether that worked. While that flag is false, each
 * request whose path contains .aspx is transferred to the system error page. Unhandled errors are
 * logged at fatal level along their whole inner-exception chain, and the request is then
 * transferred to the general error page.
 */
using System;
using System.Text;
using System.Reflection;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web
{
    /// <summary>
    /// グローバルイベント処理クラスです。
    /// </summary>
    public partial class Global
        : System.Web.HttpApplication
    {
        /// <summary>
        /// Key in application state for the started flag, which is shared by every request and
        /// session.
        /// </summary>
        private static readonly string ApplicationKey_Running = string.Format("{0}.Running", typeof(Global).GetType().FullName);

        private static bool Running
        {
            get
            {
                // Until Application_Start has stored a value, the flag reads as false.
                if (System.Web.HttpContext.Current.Application[ApplicationKey_Running] == null)
                {
                    return false;
                }
                return (bool)System.Web.HttpContext.Current.Application[ApplicationKey_Running];
            }
            set
            {
                System.Web.HttpContext.Current.Application[ApplicationKey_Running] = value;
            }
        }

        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// アプリケーションのStartイベント処理メソッド
        /// </summary>
        private void Application_Start(object sender, EventArgs e)
        {
            // Mono runs a start that threw again on each request; the first failure stands, so that the
            // requests go on to Application_OnBeginRequest as they do under .NET.
            if (System.Web.HttpContext.Current.Application[ApplicationKey_Running] != null) return;

            try
            {
                // Must succeed before システム設定Factory.GetInstance() is read on the next step.
                システム設定Factory.Load(システム設定Factory.ApplicationModeType.None);

                // 表示件数取得を取得
                PageSize.GlobalPageSizesString = システム設定Factory.GetInstance().表示件数.設定値1;

                // Set only after both steps succeed, so a start that fails partway still counts as
                // failed.
                Running = true;
            }
            catch (Exception exception)
            {
                // Storing false, rather than leaving the key empty, is what makes the guard at the
                // top return on later starts.
                Running = false;
                // Logged as Application_Error logs, which a failed start does not reach.
                if (log.IsFatalEnabled) log.Fatal("Exception", exception);
                throw;
            }
        }

        /// <summary>
        /// アプリケーションのEndイベント処理メソッド
        /// </summary>
        private void Application_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// リクエスト処理前に発生するイベント処理メソッド
        /// </summary>
        private void Application_OnBeginRequest(Object sender, EventArgs e)
        {
            if (!Running)
            {
                // A case-sensitive substring match: a path like /Category/カテゴリList.aspx is sent to
                // the error page, while a .css or image path passes through.
                if (Request.Path.Contains(".aspx"))
                {
                    Server.Transfer("~/Common/Pages/SystemErrorPage.aspx");
                }
            }
        }

        /// <summary>
        /// ハンドルされないエラーの発生時に発生するイベント処理メソッド
        /// </summary>
        private void Application_Error(object sender, EventArgs e)
        {
            StringBuilder sbMail = new StringBuilder();

            // The user ID line falls back to 不明 when no login user is in session or the user has
            // no ID.
            if (BasePage.HasSessionLoginUser)
            {
                LoginUser loginUser = BasePage.SessionLoginUser;
                if (loginUser == null || loginUser.ユーザID == null)
                {
                    sbMail.AppendLine("ユーザID : 不明");
                }
                else
                {
                    sbMail.Append("ユーザID : ").AppendLine(loginUser.ユーザID);
                }
            }
            else
            {
                sbMail.AppendLine("ユーザID : 不明");
            }
            sbMail.AppendLine();

            // Each error in the request's list is followed through its InnerException chain, so an
            // exception that wraps one inner exception gives two fatal log entries and two message
            // blocks.
            for (int i = 0; i < Context.AllErrors.Length; i++)
            {
                Exception exception = Context.AllErrors[i];
                while (exception != null)
                {
                    if (log.IsFatalEnabled) log.Fatal("Exception", exception);
                    sbMail.AppendLine(exception.Message);
                    sbMail.AppendLine();
                    sbMail.AppendLine(exception.StackTrace);
                    sbMail.AppendLine();

                    exception = exception.InnerException;
                }
            }

            // Comes after the loop so every error is logged before the error page takes over.
            Server.Transfer("~/Common/Pages/ErrorPage.aspx");
        }

        /// <summary>
        /// セッションの開始時に発生するイベント処理メソッド
        /// </summary>
        private void Session_Start(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// セッションの終了時に発生するイベント処理メソッド
        /// </summary>
        private void Session_End(object sender, EventArgs e)
        {

        }
    }
}
