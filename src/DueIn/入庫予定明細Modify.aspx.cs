/*
 * Edits one planned-receipt detail row that is held in session, and saves nothing to the database
 * itself. The header VO lives in 入庫予定List.Session入庫予定VO, SessionItemIndex picks the row, and
 * SessionReturnPath names the page to return to. On first load the page fills the supplier label,
 * the product selector and the quantity from that row, and shows either the editable or the
 * read-only panel according to the header and row statuses. Saving checks for a duplicate product,
 * writes the controls back into the same row and redirects. Cancelling either removes the row or
 * marks it cancelled.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;

namespace Fenroto.Logistics.Customer.Web.DueIn {
    public partial class 入庫予定明細Modify : BasePage {
        protected global::System.Web.UI.WebControls.PlaceHolder plh入庫予定_仕入先ID;
        protected global::System.Web.UI.WebControls.Label lbl仕入先;
        protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ItemSelect item入庫予定明細_商品ID;
        protected global::System.Web.UI.WebControls.TextBox txt入庫予定明細_予定数量;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq入庫予定明細_予定数量;
        protected global::System.Web.UI.WebControls.CompareValidator vcmp入庫予定明細_予定数量;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定明細_予定数量;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp入庫予定明細_予定数量;
        protected global::System.Web.UI.WebControls.PlaceHolder plhChangableState;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnキャンセル;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.PlaceHolder plhUnchangableState;
        protected global::System.Web.UI.WebControls.Label lblメッセージ;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;

        #region Session属性
        /// <summary>
        /// Prefixing the key with this type's full name scopes it to this page class.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = String.Format("{0}:ReturnPath", typeof(入庫予定明細Modify).FullName);
        public static string SessionReturnPath {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }
        private static readonly string SessionKey_ItemIndex = String.Format("{0}:ItemIndex", typeof(入庫予定明細Modify).FullName);
        public static int SessionItemIndex {
            // Unboxing a missing session value to int throws, so the calling page must set
            // SessionItemIndex before redirecting here.
            get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
            set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
        }
        #endregion

        #region イベント
        protected void Page_Load(object sender, EventArgs e) {
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            } else {
                SetUpPage();
                // The row is read straight out of the session header's list, so every later change
                // on this page edits that shared object.
                SetUpVO(入庫予定List.Session入庫予定VO.入庫予定明細List[SessionItemIndex]);
            }
        }

        protected void clbtn修正_Click(object sender, EventArgs e) {
            if (!this.Page.IsValid) {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            #region 明細重複チェック
            // Every other row in the header's list is compared against the selected product. The
            // row being edited is skipped, so saving it with its own product passes; with three
            // rows and index 1, a product equal to row 0 or row 2 is rejected.
            for (int i = 0; i < 入庫予定List.Session入庫予定VO.入庫予定明細List.Count; i++) {
                if (i == SessionItemIndex) continue;
                入庫予定明細VO detailVO = 入庫予定List.Session入庫予定VO.入庫予定明細List[i];
                if (item入庫予定明細_商品ID.商品LVO.商品ID == detailVO.商品ID.Value) {
                    MessageAjax.SetError("入庫予定には同一商品を登録することはできません。");
                    return;
                }
            }
            #endregion

            // CreateVO returns the same row object it mutated, so this stores that reference back
            // at the same index.
            入庫予定List.Session入庫予定VO.入庫予定明細List[SessionItemIndex] = CreateVO();
            new PageTransfer(SessionReturnPath).Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e) {
            SetUpVO(入庫予定List.Session入庫予定VO.入庫予定明細List[SessionItemIndex]);
        }

        protected void clbtnキャンセル_Click(object sender, EventArgs e) {
            入庫予定明細VO 入庫予定明細VO = 入庫予定List.Session入庫予定VO.入庫予定明細List[SessionItemIndex];
            // A row without a database ID has never been saved and is simply dropped from the
            // list. A saved row is kept and given the cancel status, so the returning page still
            // carries it.
            if (!入庫予定明細VO.入庫予定明細ID.HasValue) {
                入庫予定List.Session入庫予定VO.入庫予定明細List.RemoveAt(SessionItemIndex);
            } else {
                入庫予定明細VO.ステータス = "キャンセル";
                入庫予定明細VO.ステータスName.名称値1 = "キャンセル";
            }
            new PageTransfer(SessionReturnPath).Redirect();
        }

        protected void clbtn戻る_Click(object sender, EventArgs e) {
            new PageTransfer(SessionReturnPath).Redirect();
        }
        #endregion

        #region UI
        private void SetUpPage() {
            // The supplier is looked up only when the header has a real ID; otherwise the whole
            // supplier area is hidden.
            if (入庫予定List.Session入庫予定VO.仕入先ID.HasValue && !入庫予定List.Session入庫予定VO.仕入先ID.IsNull) {
                //仕入先情報取得
                仕入先LVO 仕入先LVO = new 仕入先Logic(SessionLoginUser).Get仕入先LVO(入庫予定List.Session入庫予定VO.仕入先ID, true);
                lbl仕入先.Text = 仕入先LVO.仕入先名;
            } else {
                //仕入先未指定の場合のみplh入庫予定_仕入先IDを非表示とする
                plh入庫予定_仕入先ID.Visible = false;
            }
            #region dummy Control
            //Controlsは各コンポーネント固有の情報のみを処理しているため、
            //依存関係のある項目を処理できる人が上位にてControlを制御する
            item入庫予定明細_商品ID.Mode = ItemSelect.ModeType.入庫予定;
            // The selector only handles its own data, so this page passes it the header's supplier
            // ID, a value that depends on the header.
            item入庫予定明細_商品ID.仕入先ID = 入庫予定List.Session入庫予定VO.仕入先ID;
            #endregion
            SetUpPage_PageControl();
            SetUpPage_lblMessage();
        }

        private void SetUpPage_PageControl() {
            // Coming from the register page, the product may be changed; coming from the modify
            // page, it is locked. Any other return path throws, so the page only works when
            // reached from those two.
            switch (SessionReturnPath) {
                case "入庫予定Register.aspx":
                    item入庫予定明細_商品ID.Enabled = true;
                    break;
                case "入庫予定Modify.aspx":
                    item入庫予定明細_商品ID.Enabled = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }
        }

        private void SetUpPage_lblMessage() {
            string executeCommand;
            switch (SessionReturnPath) {
                case "入庫予定Register.aspx":
                    executeCommand = "登録";
                    break;
                case "入庫予定Modify.aspx":
                    executeCommand = "修正";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }
            // This reminds the user that changes stay in session until the previous page's
            // register or modify button is pressed.
            lblMessage.Text = String.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", executeCommand);
        }

        /// <summary>コンポーネント内容の設定を行います。</summary>
        private void SetUpVO(入庫予定明細VO 入庫予定明細VO) {
            #region 入庫予定明細情報
            //<<入庫予定明細情報>>
            item入庫予定明細_商品ID.商品LVO = new 商品LVO() { 商品ID = 入庫予定明細VO.商品ID };

            //<<入庫予定情報>>
            txt入庫予定明細_予定数量.Text = 入庫予定明細VO.予定数量.ToString();

            #region 表示制御
            // The row is editable only when the header and the row both have no status or are 未入庫.
            // In every other case only the read-only panel with its message and back button is
            // shown.
            if (!入庫予定List.Session入庫予定VO.ステータス.HasValue || 入庫予定List.Session入庫予定VO.ステータス == "未入庫") {
                if (!入庫予定明細VO.ステータス.HasValue || 入庫予定明細VO.ステータス == "未入庫") {
                    plhChangableState.Visible = true;
                    plhUnchangableState.Visible = false;
                } else {
                    plhChangableState.Visible = false;
                    plhUnchangableState.Visible = true;
                }
                // A row with no status yet shows the cancel button as 削除, matching the removal
                // branch of the cancel handler for unsaved rows.
                if (!入庫予定明細VO.ステータス.HasValue) {
                    clbtnキャンセル.Text = "削\u3000除";
                }
            } else {
                plhChangableState.Visible = false;
                plhUnchangableState.Visible = true;
            }
            #endregion
            #endregion
        }
        #endregion

        #region Logic
        /// <summary>コンポーネント内容からEditVOを作成します。</summary>
        private 入庫予定明細VO CreateVO() {
        //<<入庫予定明細情報>>
            入庫予定明細VO 入庫予定明細VO = 入庫予定List.Session入庫予定VO.入庫予定明細List[SessionItemIndex];
            入庫予定明細VO.商品ID = ((string)item入庫予定明細_商品ID.商品LVO.商品ID).ToStringValue();

            //<<入庫予定情報>>
            入庫予定明細VO.予定数量 = txt入庫予定明細_予定数量.Text.ToIntValue();

            #region 関連VO取得
            入庫予定明細VO.商品 = item入庫予定明細_商品ID.商品LVO;
            #endregion
            return 入庫予定明細VO;
        }
        #endregion
    }
}
