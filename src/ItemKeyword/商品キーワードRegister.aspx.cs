/*
 * Creates one 商品キーワード from a name and a display order typed into the form. The register click
 * checks page validation, builds a 商品キーワードVO with CreateVO, and passes it to
 * 商品キーワードLogic.Register. On success it shows an info message and goes to 商品キーワードList.aspx. A
 * UserException from the logic is shown as an error, and the user stays on this page with the
 * input kept.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;

using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;

namespace Fenroto.Logistics.Customer.Web.ItemKeyword
{
    /// <summary>
    /// 商品キーワードRegisterクラス
    /// </summary>
    public partial class 商品キーワードRegister : BasePage
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Scroll position is kept on ordinary postbacks; the register click turns it off
                // when validation fails.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        /// <summary>
        /// clbtn登録_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Only input accepted by the page's validators on both fields gets as far as CreateVO
            // and the logic call.
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try
            {
                // The logic object is held through its Base商品キーワードLogic type; only UserException
                // is caught here, so any other exception leaves this handler.
                Base商品キーワードLogic 商品キーワードロジック = new 商品キーワードLogic(SessionLoginUser);
                商品キーワードロジック.Register(CreateVO(), false);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                // Returning before the info message and redirect keeps a rejected entry in the
                // form so it can be corrected.
                return;
            }

            MessageAjax.SetInfo("登録しました。");
            
            new PageTransfer("商品キーワードList.aspx").Redirect();
        }

        /// <summary>
        /// clbtnリセット_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Only the two text boxes are cleared; nothing has been saved at this point.
            this.txt商品キーワード_商品キーワード名.Text = string.Empty;
            this.txt商品キーワード_表示順.Text = string.Empty;
        }

        /// <summary>
        /// clbtn戻る_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Leaves without registering, so anything typed on this page is dropped.
            new PageTransfer("商品キーワードList.aspx").Redirect();
        }

        /// <summary>
        /// SetUpPage
        /// </summary>
        private void SetUpPage()
        {
        }

        /// <summary>
        /// CreateVO
        /// </summary>
        /// <returns>商品キーワードVO</returns>
        private 商品キーワードVO CreateVO()
        {
            商品キーワードVO VO = new 商品キーワードVO();

            VO.商品キーワード名 = GeneratorUtil.ToStringValue(this.txt商品キーワード_商品キーワード名.Text);
            // The text is converted to an int here, which relies on the validators checked in the
            // register click having already accepted it.
            VO.表示順 = GeneratorUtil.ToIntValue(this.txt商品キーワード_表示順.Text);
            return VO;
        }
    }
}
