/*
 * Registers a new category from the name and display-order text boxes, then returns to
 * カテゴリList.aspx. The first load does no setup because SetUpPage is empty, and postbacks keep the
 * scroll position. The register button checks page validation first. It then builds a カテゴリVO
 * through CreateVO and passes it to カテゴリLogic.Register. On a validation failure or a UserException
 * the page stays open with an error message; on success it sets an info message and redirects.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Data.Generator;


namespace Fenroto.Logistics.Customer.Web.Category
{
    public partial class カテゴリRegister : BasePage
    {
		#region イベントハンドラ

		/// <summary>
        /// ページロード
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ページロード</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Page_Load runs before the button handlers, so this true can still be switched to
                // false by clbtn登録_Click later in the same postback.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        /// <summary>
        /// 登録ボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // 検証
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                // Switches off the scroll restoring set in Page_Load for this response only, so
                // the page is not held at its previous scroll position when the error is shown.
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            
            // 登録
            try
            {
                // Only UserException is caught and turned into an error message; any other
                // exception leaves this handler uncaught.
                new カテゴリLogic(SessionLoginUser, null).Register(CreateVO());
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            // Reached only when Register returned without a UserException; the message is set
            // before the redirect call.
            MessageAjax.SetInfo("登録しました。");            
            new PageTransfer("カテゴリList.aspx").Redirect();
        }

        /// <summary>
        /// リセットボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Clears just the two inputs on the server; nothing is saved or reloaded.
            txtカテゴリ_カテゴリ名.Text = string.Empty;
            txtカテゴリ_表示順.Text = string.Empty;
        }

        /// <summary>
        /// 戻るボタンのクリック処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">クリックイベント</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer("カテゴリList.aspx").Redirect();
        }

		#endregion

        #region メソッド

        /// <summary>
        /// ページを初期設定します。
        /// </summary>
        private void SetUpPage()
        {
        }

        /// <summary>
        /// コントロールからカテゴリVOを作成します。
        /// </summary>
        /// <returns>カテゴリVO</returns>
        private カテゴリVO CreateVO()
        {
            // Called only after Page.IsValid passed; 表示順 goes through ToIntValue while the name
            // stays a string.
            カテゴリVO vo = new カテゴリVO();
            vo.カテゴリ名 = GeneratorUtil.ToStringValue(txtカテゴリ_カテゴリ名.Text);
            vo.表示順 = GeneratorUtil.ToIntValue(txtカテゴリ_表示順.Text);
            return vo;
        }

        #endregion
    }
}
