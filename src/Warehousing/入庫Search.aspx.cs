/*
 * Search form for receipts, which converts between its controls and an 入庫CVO of criteria. On the
 * first request it fills the category and supplier dropdowns, then restores any criteria saved in
 * 入庫List through SetUpData. The search button validates the input, builds criteria with CreateCVO,
 * stores them in 入庫List's session with its page and sort info cleared, and redirects. The date
 * range is inclusive on both ends in the UI. It is stored as GreaterEqual From and Less than the
 * day after To, and SetUpData reverses that shift.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Web;
using Fenroto.Common.Util;
using Fenroto.Common.Reflection;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Warehousing {
    /// <summary>
    /// 入庫Search
    /// </summary>
    public partial class 入庫Search : BasePage {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, EventArgs e) {
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            } else {
                // SetUpPage must run first so SetUpData can select saved values among the bound
                // items.
                this.SetUpPage();
                if (入庫List.SessionCVO != null) {
                    this.SetUpData(入庫List.SessionCVO);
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
            // Invalid input shows an error, turns off scroll restore for this response and keeps
            // the user on the form.
            if (base.Page.IsValid == false) {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            入庫List.SessionCVO = this.CreateCVO();
            // Nulls the list's paging and sort so they are not carried over from an earlier
            // search.
            入庫List.SessionPageInfo = null;
            入庫List.SessionSortInfo = null;
            new PageTransfer("入庫List.aspx").Redirect();
        }

        /// <summary>
        /// リセットボタン　クリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtnリセット_Click(object sender, System.EventArgs e) {
            // Clears every filter control that CreateCVO reads; the dropdowns use ClearSelection,
            // so they fall back to their first item.
            mdx入庫_入庫日From.Value = null;
            ddl商品_カテゴリID.ClearSelection();
            mdx入庫_入庫日To.Value = null;
            ddl入庫_入庫予定_仕入先ID.ClearSelection();
            txt入庫_納品番号.Text = string.Empty;
            cddl入庫_ステータス.Clear();
            txt入庫_入庫予定_入庫予定コード.Text = string.Empty;
            txt入庫_入庫明細_商品_商品コード.Text = string.Empty;
            txt入庫_入庫明細_商品_商品名.Text = string.Empty;
            txt入庫_入庫明細_商品_型番.Text = string.Empty;
            txt入庫_入庫明細_商品_JANコード.Text = string.Empty;
            cddlイレギュラー区分.Clear();
        }
        #endregion

        #region SetUp Page
        /// <summary>
        /// SetUp Page
        /// </summary>
        private void SetUpPage() {
            // Each blank ListItem is inserted after DataBind, because binding replaces existing
            // items; this gives both lists an empty first choice.
            var カテゴリLVOList = new カテゴリLogic(SessionLoginUser).GetカテゴリLVOList(null, null, null, 0, true, null);
            this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
            this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
            this.ddl商品_カテゴリID.DataSource = カテゴリLVOList;
            this.ddl商品_カテゴリID.DataBind();
            this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());

            var 仕入先LVOList = new 仕入先Logic(SessionLoginUser).Get仕入先LVOList(null, null, null, 0, true, null);
            this.ddl入庫_入庫予定_仕入先ID.DataTextField = "仕入先名";
            this.ddl入庫_入庫予定_仕入先ID.DataValueField = "仕入先ID";
            this.ddl入庫_入庫予定_仕入先ID.DataSource = 仕入先LVOList;
            this.ddl入庫_入庫予定_仕入先ID.DataBind();
            this.ddl入庫_入庫予定_仕入先ID.Items.Insert(0, new ListItem());
        }
        #endregion
        #region SetUp Data
        /// <summary>
        /// SetUp Data
        /// </summary>
        /// <param name="入庫CVO">入庫CVO</param>
        private void SetUpData(入庫CVO 入庫CVO) {
            // Mirrors CreateCVO member by member, so a field added to one method must be added to
            // the other.
            this.ddl商品_カテゴリID.SelectedValue = 入庫CVO.入庫明細.商品.カテゴリID.Equal;
            mdx入庫_入庫日From.Value = 入庫CVO.入庫日.GreaterEqual;
            // Less holds the day after the chosen To day, so one day is subtracted to show the day
            // the user entered; for example, a To of day D is stored as D+1 and shown again as D.
            if (入庫CVO.入庫日.Less != null) {
                mdx入庫_入庫日To.Value = 入庫CVO.入庫日.Less.Value.AddDays(-1);
            }
            this.ddl入庫_入庫予定_仕入先ID.SelectedValue = 入庫CVO.入庫予定.仕入先ID.Equal;
            this.txt入庫_納品番号.Text = 入庫CVO.納品番号.LikeMiddle;
            this.cddl入庫_ステータス.SelectedValue = 入庫CVO.ステータス.Equal;
            this.txt入庫_入庫予定_入庫予定コード.Text = 入庫CVO.入庫予定.入庫予定コード.LikeMiddle;
            this.txt入庫_入庫明細_商品_商品コード.Text = 入庫CVO.入庫明細.商品.商品コード.LikeMiddle;
            this.txt入庫_入庫明細_商品_商品名.Text = 入庫CVO.入庫明細.商品.商品名.LikeMiddle;
            this.txt入庫_入庫明細_商品_型番.Text = 入庫CVO.入庫明細.商品.型番.LikeMiddle;
            this.txt入庫_入庫明細_商品_JANコード.Text = 入庫CVO.入庫明細.商品.JANコード.LikeMiddle;
            this.cddlイレギュラー区分.SelectedValue = 入庫CVO.イレギュラー区分.Equal;
        }
        #endregion
        #region CVO
        /// <summary>
        /// CVO作成
        /// </summary>
        /// <returns>入庫CVO</returns>
        private 入庫CVO CreateCVO() {
            var CVO = new 入庫CVO();
            // Dropdown values go into Equal and free-text fields into LikeMiddle, and SetUpData
            // reads the same members back.
            CVO.入庫明細.商品.カテゴリID.Equal = ddl商品_カテゴリID.SelectedValue.TrimToNull();
            CVO.入庫日.GreaterEqual = mdx入庫_入庫日From.Value;     // 入庫日From は開始を含む
            // Without a To date, Less stays unset and the range is open at the end.
            if (mdx入庫_入庫日To.HasValue) {
                // Using Less with the following day lets entries at any time on the To day match,
                // because they fall before midnight of the next day.
                CVO.入庫日.Less = mdx入庫_入庫日To.Value.Value.AddDays(1);  // 入庫日To は終了を含む
            }
            CVO.入庫予定.仕入先ID.Equal = ddl入庫_入庫予定_仕入先ID.SelectedValue.TrimToNull();
            CVO.納品番号.LikeMiddle = txt入庫_納品番号.Text.TrimToNull();
            CVO.ステータス.Equal = cddl入庫_ステータス.SelectedValue.TrimToNull();
            CVO.入庫予定.入庫予定コード.LikeMiddle = txt入庫_入庫予定_入庫予定コード.Text.TrimToNull();
            CVO.入庫明細.商品.商品コード.LikeMiddle = txt入庫_入庫明細_商品_商品コード.Text.TrimToNull();
            CVO.入庫明細.商品.商品名.LikeMiddle = txt入庫_入庫明細_商品_商品名.Text.TrimToNull();
            CVO.入庫明細.商品.型番.LikeMiddle = txt入庫_入庫明細_商品_型番.Text.TrimToNull();
            CVO.入庫明細.商品.JANコード.LikeMiddle = txt入庫_入庫明細_商品_JANコード.Text.TrimToNull();
            CVO.イレギュラー区分.Equal = cddlイレギュラー区分.SelectedValue.TrimToNull();
            return CVO;
        }
        #endregion
    }
}
