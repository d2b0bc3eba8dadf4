/*
 * Edits one line of the order that 注文List holds in session, the line at SessionItemIndex, then
 * returns to the page in SessionReturnPath with jump target OrderDetail. The first request shows a
 * notice naming the calling screen's button, disables the product picker and fills the controls
 * from that line. SetUpData also uses the line's status to decide whether editing, cancel or
 * delete is offered. Saving requires valid inputs and a product no other line uses, then writes
 * the controls into the same line object through CreateVO. Cancel sets the line's status to the
 * cancel value, and delete removes the line from the list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Order
{
    /// <summary>
    /// 注文明細Modify
    /// </summary>
    /// <remarks>
    /// 注文明細Modify はOrder代理人アプリケーションにおける画面Classです。
    /// </remarks>
    public class 注文明細Modify : BasePage
    {
        /// <summary>
        /// 遷移先画面 (Static)
        /// </summary>
        private static readonly String SessionKey_ReturnPath = String.Format("{0}:ReturnPath", typeof(注文明細Modify).FullName);
        /// <summary>
        /// Key for the edited line's index, prefixed with the page's full type name like the
        /// return-path key.
        /// </summary>
        private static readonly String SessionKey_ItemIndex = String.Format("{0}:ItemIndex", typeof(注文明細Modify).FullName);

        public static String SessionReturnPath
        {
            get { return (String)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }
        /// <summary>
        /// The caller must store an index inside 注文明細List before opening the page; an unset value
        /// fails the int cast, and an out-of-range one fails at the first list access.
        /// </summary>
        public static int SessionItemIndex { get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; } set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; } }

        #region 画面コントロール定義

        protected Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ItemSelect item注文明細_商品ID;
        protected TextBox txt注文明細_数量;
        protected RequiredFieldValidator vreq注文明細_数量;
        protected CompareValidator vcmp注文明細_数量;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_数量;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_数量;
        protected TextBox txt注文明細_販売単価;
        protected RequiredFieldValidator vreq注文明細_販売単価;
        protected CompareValidator vcmp注文明細_販売単価;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_販売単価;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_販売単価;
        protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文明細_税区分;
        protected TextBox txt注文明細_消費税;
        protected RequiredFieldValidator vreq注文明細_消費税;
        protected CompareValidator vcmp注文明細_消費税;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_消費税;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_消費税;
        protected TextBox txt注文明細_販売価格;
        protected RequiredFieldValidator vreq注文明細_販売価格;
        protected CompareValidator vcmp注文明細_販売価格;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq注文明細_販売価格;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccmp注文明細_販売価格;
        protected PlaceHolder plh印字;
        protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文明細_ピッキングリスト印字;
        protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文明細_納品書印字;
        /// <summary>
        /// This placeholder and plhUnchangableState are switched oppositely by SetUpPageChangable.
        /// </summary>
        protected PlaceHolder plhChangableState;
        protected CoolButton clbtn修正;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtnキャンセル;
        protected CoolButton clbtn削除;
        protected Label lblMessage;
        protected PlaceHolder plhUnchangableState;
        protected Label lblUnchangable;
        protected CoolButton clbtn戻る;

        #endregion

        /// <summary>
        /// 画面 Load イベント
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント データ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Controls are filled only on the first request; the early return on postbacks keeps
            // SetUpData from overwriting the user's edits.
            if (IsPostBack == true)
            {
                this.MaintainScrollPositionOnPostBack = true;
                return;
            }

            SetUpPage();
            SetUpData(注文List.Session注文VO.注文明細List[SessionItemIndex]);
        }

        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // Stops with an error before touching the session list when any validator fails.
            if (this.Page.IsValid == false)
            {
                MessageAjax.SetError("エラーがあります");
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }

            for (int i = 0; i < 注文List.Session注文VO.注文明細List.Count; i++)
            {
                if (i == SessionItemIndex) continue;

                var 注文明細VO = 注文List.Session注文VO.注文明細List[i];

                if (item注文明細_商品ID.商品LVO.商品ID == 注文明細VO.商品ID)
                {
                    MessageAjax.SetError("注文には同一商品を登録することはできません。");
                    return;
                }
            }

            // CreateVO writes into the object already at this index, so this stores the same
            // updated object back.
            注文List.Session注文VO.注文明細List[SessionItemIndex] = CreateVO();

            new PageTransfer(SessionReturnPath)
                .SetJumpTo("OrderDetail")
                .Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Reloads from the session line, which stays unchanged until a successful save, so
            // unsaved edits are discarded.
            SetUpData(注文List.Session注文VO.注文明細List[SessionItemIndex]);
        }

        protected void clbtnキャンセル_Click(object sender, EventArgs e)
        {
            var 注文明細VO = 注文List.Session注文VO.注文明細List[SessionItemIndex];

            // キャンセルをセット
            注文明細VO.ステータス = (StringValue)"キャンセル";
            // The display name is taken from the 名称 entry for category 注文ステータス and key キャンセル, so
            // it matches the status just set.
            注文明細VO.ステータスName.名称値1 = new 名称Logic(SessionLoginUser).Get名称LVO("注文ステータス", "キャンセル").名称値1;

            注文List.Session注文VO.注文明細List[SessionItemIndex] = 注文明細VO;

            new PageTransfer(SessionReturnPath)
                .SetJumpTo("OrderDetail")
                .Redirect();
        }

        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            var 注文明細VO = 注文List.Session注文VO.注文明細List[SessionItemIndex];

            // Lines after the removed one move down by one index.
            注文List.Session注文VO.注文明細List.RemoveAt(SessionItemIndex);

            new PageTransfer(SessionReturnPath)
                .SetJumpTo("OrderDetail")
                .Redirect();
        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Returns without changing the line.
            new PageTransfer(SessionReturnPath)
                .SetJumpTo("OrderDetail")
                .Redirect();
        }

        private void SetUpPage()
        {
            SetUpPage_lblMessage();

            // Disabled on the first load, so the line's product is shown but not offered for
            // change.
            item注文明細_商品ID.Enabled = false;
        }

        private void SetUpPage_lblMessage()
        {
            String 動作名;
            String 操作名;
            // Only the two order screens are accepted; any other value, including null, throws.
            switch (SessionReturnPath)
            {
                case "注文Register.aspx":
                    動作名 = "注文登録";
                    操作名 = "登録";
                    break;
                case "注文Modify.aspx":
                    動作名 = "注文修正";
                    操作名 = "修正";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }

            this.lblMessage.Text = String.Format("{0}画面の{1}ボタンを押すまでは、内容は反映されません。", 動作名, 操作名);
        }

        private void SetUpData(注文明細VO 注文明細VO)
        {
            // The picker gets an LVO holding only the line's product ID.
            this.item注文明細_商品ID.商品LVO = new 商品LVO { 商品ID = 注文明細VO.商品ID };
            this.txt注文明細_数量.Text = 注文明細VO.数量.ToString();
            this.txt注文明細_販売単価.Text = 注文明細VO.販売単価.ToString();
            this.cdl注文明細_税区分.SelectedValue = 注文明細VO.税区分;
            this.txt注文明細_消費税.Text = 注文明細VO.消費税.ToString();
            this.txt注文明細_販売価格.Text = 注文明細VO.販売価格.ToString();
            this.crl注文明細_ピッキングリスト印字.SelectedValue = 注文明細VO.ピッキングリスト印字;
            this.crl注文明細_納品書印字.SelectedValue = 注文明細VO.納品書印字;

            // A line without a status stays editable and offers delete instead of cancel.
            if (注文明細VO.ステータス.HasValue == true)
            {
                // Only 入庫待ち, 注文受付 and 出荷保留 allow editing with the cancel button shown; any other
                // status switches to the read-only placeholder.
                switch (注文明細VO.ステータス)
                {
                    case "入庫待ち":
                    case "注文受付":
                    case "出荷保留":
                        SetUpPageChangable(true);
                        this.clbtnキャンセル.Visible = true;
                        this.clbtn削除.Visible = false;
                        break;
                    default:
                        SetUpPageChangable(false);
                        break;
                }
            }
            else
            {
                SetUpPageChangable(true);
                this.clbtnキャンセル.Visible = false;
                this.clbtn削除.Visible = true;
            }
        }

        /// <summary>
        /// Shows exactly one of the two placeholders and enables the quantity box only when editing
        /// is allowed.
        /// </summary>
        private void SetUpPageChangable(Boolean changeable)
        {
            this.plhChangableState.Visible = changeable;
            txt注文明細_数量.Enabled = changeable;

            this.plhUnchangableState.Visible = !changeable;
        }



        private 注文明細VO CreateVO()
        {
            // Starts from the existing session object, so fields not assigned below, such as the
            // status, are kept.
            var 注文明細VO = 注文List.Session注文VO.注文明細List[SessionItemIndex];

            注文明細VO.商品ID = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品ID);
            注文明細VO.商品.商品コード = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品コード);
            注文明細VO.商品.商品名 = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品名);
            // The text boxes are parsed only after the validators have passed in clbtn修正_Click.
            注文明細VO.数量 = GeneratorUtil.ToIntValue(txt注文明細_数量.Text);
            注文明細VO.販売単価 = GeneratorUtil.ToIntValue(txt注文明細_販売単価.Text);
            注文明細VO.税区分 = GeneratorUtil.ToStringValue(cdl注文明細_税区分.SelectedValue);
            注文明細VO.消費税 = GeneratorUtil.ToIntValue(txt注文明細_消費税.Text);
            注文明細VO.販売価格 = GeneratorUtil.ToIntValue(txt注文明細_販売価格.Text);
            注文明細VO.ピッキングリスト印字 = GeneratorUtil.ToStringValue(crl注文明細_ピッキングリスト印字.SelectedValue);
            注文明細VO.納品書印字 = GeneratorUtil.ToStringValue(crl注文明細_納品書印字.SelectedValue);
            注文明細VO.商品.型番 = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.型番);
            return 注文明細VO;
        }

        #region 商品選択

        protected void item注文明細_商品ID_SelectedItemChanged(Object sender, EventArgs e)
        {
            var 商品LVO = item注文明細_商品ID.商品LVO;
            // With no product, or one whose 単価管理 is しない, unit price and tax become 0 and the tax
            // class 外税; otherwise all three come from the product's 商品単価 record.
            if (商品LVO == null || 商品LVO.単価管理 == "しない")
            {
                this.txt注文明細_販売単価.Text = "0";
                this.cdl注文明細_税区分.SelectedValue = "外税";
                this.txt注文明細_消費税.Text = "0";
            }
            else
            {
                var 商品単価LVO = new 商品単価Logic(SessionLoginUser).Get商品単価LVO(商品LVO.商品ID);

                this.txt注文明細_販売単価.Text = 商品単価LVO.販売単価.ToString();
                this.cdl注文明細_税区分.SelectedValue = 商品単価LVO.税区分;
                this.txt注文明細_消費税.Text = 商品単価LVO.消費税.ToString();
            }
        }

        #endregion
    }
}
