/*
 * Search form for stock. On the first request it fills the category and supplier dropdowns and, if
 * 在庫List already holds criteria in session, loads them back into the controls. The search button
 * validates the input, stores new criteria from CreateCVO in 在庫List's session, clears that page's
 * stored page and sort info, and redirects to it. The reset button empties every input.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Web;
using Fenroto.Common.Util;
using Fenroto.Common.Reflection;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Data;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Stock {
    /// <summary>
    /// 在庫Search
    /// </summary>
    public partial class 在庫Search : BasePage {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, EventArgs e) {
            // The dropdowns are filled before SetUpData so that the saved IDs have items to
            // select.
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            } else {
                this.SetUpPage();
                if (在庫List.SessionCVO != null) {
                    this.SetUpData(在庫List.SessionCVO);
                }
            }
        }

        #region Event
        /// <summary>
        /// 検索ボタン　クリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn検索_Click(object sender, System.EventArgs e) {
            // On failure, turns off the scroll restore that Page_Load enabled for postbacks, and
            // stays on the page.
            if (base.Page.IsValid == false) {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            在庫List.SessionCVO = this.CreateCVO();
            // Nulls the list's paging and sort so they are not carried over from an earlier
            // search.
            在庫List.SessionPageInfo = null;
            在庫List.SessionSortInfo = null;
            new PageTransfer("在庫List.aspx").Redirect();
        }

        /// <summary>
        /// リセットボタン　クリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtnリセット_Click(object sender, System.EventArgs e) {
            // Index 0 is the blank item added in SetUpPage_ddlカテゴリ; ClearSelection on the supplier
            // list also falls back to its first, blank item.
            this.ddl商品_カテゴリID.SelectedIndex = 0;
            this.ddl商品_仕入先ID.ClearSelection();
            txt商品_商品コード.Text = string.Empty;
            txt商品_商品名.Text = string.Empty;
            txt商品_型番.Text = string.Empty;
            txt商品_JANコード.Text = string.Empty;
            cddl商品_在庫Ex_状態.Clear();
            txt商品_在庫Ex_数量From.Text = string.Empty;
            txt商品_在庫Ex_数量To.Text = string.Empty;
            txt商品_在庫Ex_注文数From.Text = string.Empty;
            txt商品_在庫Ex_注文数To.Text = string.Empty;
            txt商品_在庫Ex_注文可能数From.Text = string.Empty;
            txt商品_在庫Ex_注文可能数To.Text = string.Empty;
            txt商品_在庫Ex_注残数From.Text = string.Empty;
            txt商品_在庫Ex_注残数To.Text = string.Empty;
            txt商品_在庫Ex_発注数From.Text = string.Empty;
            txt商品_在庫Ex_発注数To.Text = string.Empty;
            this.mdx商品_在庫Ex_最終入庫日From.Value = null;
            this.mdx商品_在庫Ex_最終入庫日To.Value = null;
            this.mdx商品_在庫Ex_最終出荷日From.Value = null;
            this.mdx商品_在庫Ex_最終出荷日To.Value = null;
        }
        #endregion

        #region SetUp Page
        /// <summary>
        /// SetUpPage
        /// </summary>
        private void SetUpPage() {
            this.SetUpPage_ddlカテゴリ();
            this.SetUpPage_ddl仕入先();
        }

        /// <summary>
        /// SetUpPage ddlカテゴリ
        /// </summary>
        private void SetUpPage_ddlカテゴリ() {
            // The blank ListItem is inserted after DataBind, because binding replaces the existing
            // items; it gives an empty choice at index 0.
            var カテゴリLVOList = new カテゴリLogic(SessionLoginUser).GetカテゴリLVOList(null, null, null, 0, true, null);
            this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
            this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
            this.ddl商品_カテゴリID.DataSource = カテゴリLVOList;
            this.ddl商品_カテゴリID.DataBind();
            this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());
        }

        /// <summary>
        /// SetUp ddl仕入先
        /// </summary>
        private void SetUpPage_ddl仕入先() {
            // Same pattern as the category list: bind suppliers, then insert a blank first item.
            var 仕入先LVOList = new 仕入先Logic(SessionLoginUser).Get仕入先LVOList(null, null, null, 0, true, null);
            this.ddl商品_仕入先ID.DataTextField = "仕入先名";
            this.ddl商品_仕入先ID.DataValueField = "仕入先ID";
            this.ddl商品_仕入先ID.DataSource = 仕入先LVOList;
            this.ddl商品_仕入先ID.DataBind();
            this.ddl商品_仕入先ID.Items.Insert(0, new ListItem());
        }
        #endregion
    }
}
