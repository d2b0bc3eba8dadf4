/*
 * Login screen. It checks the entered ID and password with ユーザLogic. On success it stores the
 * returned LoginUser as SessionLoginUser, which the other pages use to build their logic objects,
 * then redirects to Top.aspx. On failure it shows a message on the form. The reset button clears
 * both fields and the message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web
{
	/// <summary>
	/// ログイン[Login.aspx] の処理を行います。(codebehind <asp:Content ContentPlaceHolderID="cph_aspx_cs" runat="server"> の中身)
	/// </summary>
	public class Login : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager;
		protected Fenroto.Common.Web.Js.Script Script;
		protected System.Web.UI.UpdatePanel upnlログイン;
		protected System.Web.UI.WebControls.Panel pnlLogin;
		protected System.Web.UI.WebControls.Image imgログイン;
		protected System.Web.UI.WebControls.Label lblログインID;
		protected System.Web.UI.WebControls.TextBox txtログインID;
		protected System.Web.UI.WebControls.RequiredFieldValidator vreqログインID;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreqログインID;
		protected System.Web.UI.WebControls.Label lblパスワード;
		protected System.Web.UI.WebControls.TextBox txtパスワード;
		protected System.Web.UI.WebControls.RequiredFieldValidator vreqパスワード;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreqパスワード;
		/// <summary>
		/// Runs authentication; the validators attached to the ID and password boxes check for
		/// empty input.
		/// </summary>
		protected Fenroto.Logistics.Common.Web.CoolButton cbtnログイン;
		protected Fenroto.Logistics.Common.Web.CoolButton cbtnリセット;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected AjaxControlToolkit.RoundedCornersExtender RoundedCornersExtender;
		protected System.Web.UI.UpdateProgress UpdateProgress;
		protected Fenroto.Common.Web.UI.Misc.Message Message;

		/// <summary>
		/// [Page内共通処理]
		///  Pageの Page_Load() を処理します。<para />
		///  ※BasePage派生クラスでのみ使用可能です。
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// No work is needed on postback; only the first request runs SetUpPage.
			if(IsPostBack)
			{
				return;
			}
			else
			{
				SetUpPage();
			}

		}

		/// <summary>
		/// Pageの初期表示内容を構成する
		/// </summary>
		private void SetUpPage()
		{
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtnログインへ、OnClick= で指定されています。
		/// </summary>
		protected void cbtnログイン_Click(object sender, System.EventArgs e)
		{
			// A null result is treated as a failed login; no other outcome is checked.
			LoginUser loginUser = ユーザLogic.認証_顧客サイト_運用ユーザ(this.txtログインID.Text, this.txtパスワード.Text);
			if(loginUser == null)
			{
				// The text contains a <br /> tag, which the Label renders as a line break because
				// Label output is not HTML-encoded.
				this.lblMessage.Text = "ログインに失敗しました。<br />ユーザ名・パスワードを確認してください。";
			}
			else
			{
				// ログイン情報をセッションに設定
				SessionLoginUser = loginUser;
				// Response.Redirect with one argument ends the current response, so nothing after
				// it runs on success.
				Response.Redirect("Top.aspx");
			}
		}

		/// <summary>
		/// [Control共通処理]
		///  cbtnリセットへ、OnClick= で指定されています。
		/// </summary>
		protected void cbtnリセット_Click(object sender, System.EventArgs e)
		{
			// Clearing the message as well removes any earlier failure notice.
			this.txtログインID.Text = string.Empty;
			this.txtパスワード.Text = string.Empty;
			this.lblMessage.Text = string.Empty;
		}
	}
}
