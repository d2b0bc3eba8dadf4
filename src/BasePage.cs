/*
 * Provides a base for customer web pages: it keeps the logged-in user in session state, clears the
 * other session entries, and makes chosen controls post back the whole page. Pages add control IDs
 * to PostBackControlIDList, which is kept in ViewState across postbacks. At PreRender each ID
 * becomes a PostBackTrigger on the master page's "upnlContent" panel and is registered with the
 * master's script manager. Other helpers force a refresh of a named update panel or of the content
 * panel. The static session members use HttpContext.Current, so they need a current request that
 * has session state.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common;
using Fenroto.Common.Util;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common;

/*
    【システム機能】
        ページ共通基底クラス
 */
namespace Fenroto.Logistics.Customer.Web
{
    public abstract class BasePage : Page
    {
        #region プロパティ

        #region ログイン情報

        /// <summary>
        /// セッションキー[ログイン情報]
        /// </summary>
        public static readonly string SessionKey_LoginUser = "LoginUser";

        /// <summary>
        /// アプリケーションが貸し出しているセッションからログイン情報を取得します。
        /// </summary>
        /// <remarks>
        /// ログイン情報が無い場合は、内部で自動的にタイムアウト画面へリダイレクト。
        /// </remarks>
        public static LoginUser SessionLoginUser
        {
            get
            {
                // The "as" cast gives null both when the key is missing and when it holds some
                // other type, so either case leads to the timeout page.
                LoginUser lu = HttpContext.Current.Session[SessionKey_LoginUser] as LoginUser;
                if (lu == null)
                {
                    // セッション情報が無い場合はタイムアウト画面に遷移
                    HttpContext.Current.Response.Redirect("~/Common/Pages/SessionTimeout.aspx", true);
                    // Redirect with true ends the response, so callers normally never receive this
                    // null.
                    return null;
                }

                return lu;
            }
            set
            {
                HttpContext.Current.Session[SessionKey_LoginUser] = value;
            }
        }

        /// <summary>
        /// アプリケーションが貸し出しているセッションにログイン情報が存在するか否か。
        /// </summary>
        public static bool HasSessionLoginUser
        {
            get
            {
                // When the request has no session, this returns false instead of throwing, and
                // unlike SessionLoginUser it never redirects.
                if (HttpContext.Current.Session == null)
                {
                    return false;
                }
                else
                {
                    LoginUser lu = HttpContext.Current.Session[SessionKey_LoginUser] as LoginUser;
                    return lu == null ? false : true;
                }
            }
        }

        /// <summary>
        /// アプリケーションが貸し出しているセッションをクリアします。
        /// </summary>
        public static void SessionClear()
        {
            // セッション情報クリア処理
            // ※ログイン情報とトップメニューセッション情報は、使い回すので、除外.
            List<string> removeKeys = new List<string>();
            // Keys are collected first and removed in a second loop, because removing entries
            // would change the collection while it is being walked.
            for (int i = 0; i < HttpContext.Current.Session.Keys.Count; i++)
            {
                string key = HttpContext.Current.Session.Keys[i];
                // Only the login entry and the top menu entry survive. For example, with keys
                // LoginUser, A and B, only A and B are removed.
                if (key == SessionKey_LoginUser)
                {
                    continue;
                }
                else if (key == Fenroto.Logistics.Customer.Web.Common.Controls.Menu.SessionKey_トップメニューLVOList)
                {
                    continue;
                }
                removeKeys.Add(key);
            }

            // セッションからのクリアは、ループ内で直接クリアすると出来ないので、
            // 削除リスト利用して、ループ後にクリア
            for (int i = 0; i < removeKeys.Count; i++)
            {
                string key = removeKeys[i];
                HttpContext.Current.Session.Remove(key);
            }
        }

        #endregion ログイン情報

        /// <summary>
        /// ポストバック(更新パネル起動を伴う)動作の起点となるコントロールのIDリスト。
        /// </summary>
        /// <remarks>
        /// OnItemCommand系イベントをもつコントローラのコレクションを
        /// ここへ追加し、ページプリレンダイベント内でまとめてトリガーとして
        /// 更新への組み込み処理を行い、ポストバック動作の起点に指定します。
        /// </remarks>
        public List<string> PostBackControlIDList
        {
            get
            {
                object val = ViewState[ViewStateKey_PostBackControlIDList];
                if (val == null)
                {
                    // The list is created on first access and stored in ViewState. Later Add calls
                    // on the returned instance are therefore kept with the page.
                    ViewState[ViewStateKey_PostBackControlIDList] = new List<string>();
                }
                return (List<string>)ViewState[ViewStateKey_PostBackControlIDList];
            }
        }
        /// <summary>
        /// The full type name prefix keeps this key apart from other ViewState entries.
        /// </summary>
        private static readonly String ViewStateKey_PostBackControlIDList = String.Format("{0}:PostBackControlIDList", typeof(BasePage).FullName);

        #endregion プロパティ
        #region イベント実装

        /// <summary>
        /// Runs after the page's event handlers have had their chance to add IDs. An override has
        /// to call this base method, or no triggers are set.
        /// </summary>
        protected virtual void Page_PreRender(Object sender, EventArgs e)
        {
            SetPostBackTriggers();
        }

        #endregion イベント実装
        #region 機能メソッド
        
        private void SetPostBackTriggers()
        {
            PostBackTrigger _ptriger = null;
            UpdatePanel _updatepanel = null;
            ScriptManager _sm = null;
            Control _control = null;

            foreach (String id in PostBackControlIDList)
            {
                _ptriger = new PostBackTrigger();
                _ptriger.ControlID = id;
                // The master page has to contain an UpdatePanel with the ID "upnlContent", since
                // the result is used without a null check.
                _updatepanel = (UpdatePanel)Page.Master.FindControl("upnlContent");
                _updatepanel.Triggers.Add(_ptriger);

                _sm = (ScriptManager)Page.Master.FindControl("ToolkitScriptManager");

				// Looks in the footer-left area, then the content area, then the header area, and
				// the first match wins.
				_control = null;
				if (_control == null)
				{
					_control = PageUtil.FindControlRecursive(Page.Master.FindControl("cplhMasterFooterLeft"), id);
				}
				if (_control == null)
				{
					_control = PageUtil.FindControlRecursive(Page.Master.FindControl("cplhMasterContent"), id);
				}
				if (_control == null)
				{
					_control = PageUtil.FindControlRecursive(Page.Master.FindControl("cplhMasterHeader"), id);
				}
				// Registering the control makes it do a full postback instead of an asynchronous
				// update.
				_sm.RegisterPostBackControl(_control);
            }
		}

        /// <summary>
        /// 部分ページ指定更新
        /// </summary>
        /// <param name="updatePanelID">更新パネルID</param>
        public void UpdatePanel(String updatePanelID)
        {
            // Searches the whole page recursively. The ID must belong to an UpdatePanel, or the
            // cast fails.
            UpdatePanel up = (UpdatePanel)PageUtil.FindControlRecursive(Page, updatePanelID);
            up.Update();
        }

        /// <summary>
        /// コンテンツ部分ページ指定更新
        /// </summary>
        public void UpdateContentPanel()
        {
            UpdatePanel up = (UpdatePanel)Page.Master.FindControl("upnlContent");
            up.Update();
        }

        #endregion 機能メソッド
    }
}
