/*
 * Lets a user pick one product by typing a code or name, or by choosing it from a paged, sortable
 * grid in a modal popup. The search button counts the matches for the typed text. Exactly one
 * match fills both boxes and raises SelectedItemChanged, and no match marks the existence
 * validator invalid. With two or more matches the popup opens and Create商品List binds the grid.
 * Sort and page state live in session under keys built from the type name, so every instance of
 * this control in one session shares them; Mode and 仕入先ID live in view state and narrow the quick
 * search and the validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Common.Web.UI.Code;
using System.Web.UI.WebControls.Expressions;

namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    public partial class ItemSelect : BaseUserControl
    {
        #region フィールド

        #region SessionKey

        /// <summary>
        /// Static and keyed only by the type name, so all ItemSelect instances in one user session
        /// read and write the same sort state.
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(ItemSelect).FullName);
        /// <summary>
        /// Holds the page index and page size. clbtn商品検索_Click reuses an existing value, so the
        /// page last viewed carries over between popup openings.
        /// </summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(ItemSelect).FullName);

        #endregion SessionKey

        #region ViewStateKey

        /// <summary>
        /// This key indexes the instance's own ViewState, so each control keeps its own Mode across
        /// postbacks.
        /// </summary>
        private string ViewStateKey_Mode = string.Format("{0}:Mode", typeof(ItemSelect).FullName);
        private string ViewStateKey_仕入先ID = string.Format("{0}:仕入先ID", typeof(ItemSelect).FullName);

        #endregion ViewStateKey

        #endregion

        #region イベント

        /// <summary>
        /// Raised after a product is resolved by the quick search, chosen in the grid, or cleared.
        /// The sender is the button or grid that triggered it.
        /// </summary>
        public event EventHandler SelectedItemChanged;

        #endregion

        #region プロパティ

        /// <summary>
        /// Stays null until a search creates it. The grid handlers below dereference it directly.
        /// </summary>
        public static SortInfo SessionSortInfo
        {
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        /// <summary>
        /// Returns 標準 when never set. SetUpPage reads it only on the first request, so it must be
        /// assigned before this control's first load to take effect there.
        /// </summary>
        public ModeType Mode
        {
            get
            {
                object OBJ_Mode = ViewState[ViewStateKey_Mode];

                if (OBJ_Mode == null)
                {
                    return ModeType.標準;
                }
                else
                {
                    return (ModeType)OBJ_Mode;
                }
            }
            set
            {
                ViewState[ViewStateKey_Mode] = value;
            }
        }

        /// <summary>
        /// Used as a filter only when Mode is 入庫予定, and returns null when never set.
        /// </summary>
        public string 仕入先ID
        {
            get
            {
                object OBJ_仕入先ID = ViewState[ViewStateKey_仕入先ID];

                if (OBJ_仕入先ID == null)
                {
                    return null;
                }
                else
                {
                    return (string)OBJ_仕入先ID;
                }
            }
            set
            {
                ViewState[ViewStateKey_仕入先ID] = value;
            }
        }

        /// <summary>
        /// Adds the Mandatory CSS class only when it is absent, so assigning true repeatedly
        /// doesn't append it twice.
        /// </summary>
        public bool Mandatory
        {
            get { return vreq商品コード.Enabled; }
            set
            {
                vreq商品コード.Enabled = value;

                string CssClass_Contorol = txt商品コード.CssClass;
                if (value)
                {
                    if (!CssClass_Contorol.Contains("Mandatory"))
                    {
                        txt商品コード.CssClass = CssClass_Contorol + " " + "Mandatory";
                    }
                }
                else
                {
                    txt商品コード.CssClass = CssClass_Contorol.Replace("Mandatory", "");
                }
            }
        }

        /// <summary>
        /// Besides enabling the inputs and validators, this hides the search and clear buttons, so
        /// a disabled control offers no way to change the product.
        /// </summary>
        public bool Enabled
        {
            get { return txt商品コード.Enabled; }
            set
            {
                txt商品コード.Enabled = value;
                vreq商品コード.Enabled = value;
                vcreq商品コード.Enabled = value;
                txt商品名.Enabled = value;
                clbtn商品検索.Visible = value;
                clbtnクリア.Visible = value;
                vccst商品コード_存在.Enabled = value;
            }
        }

        /// <summary>
        /// Column positions in dgd商品List. Here only 商品_商品コード is used, to read that column's
        /// SortExpression as the default sort.
        /// </summary>
        private enum Columns
        {
            商品_商品ID = 0,
            商品_商品コード,
            商品_商品名,
            商品_在庫_状態,
            商品_在庫_注文可能数,
            商品_在庫_注文数,
            商品_在庫_注残数,
        };

        /// <summary>
        /// 入庫予定 adds the 在庫管理 and 仕入先ID filters and locks the supplier dropdown. 標準 and 注文 get no
        /// special handling in this file.
        /// </summary>
        public enum ModeType
        {
            標準,
            入庫予定,
            注文
        }

        #endregion

        #region メソッド

        #region ページイベント

        /// <summary>
        /// The dropdowns are bound only on the initial request and are not rebound on postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                
            }
            else
            {
                SetUpPage();
            }
        }

        protected void clbtn商品検索_Click(object sender, EventArgs e)
        {
            // 並び順情報、ページ情報を生成
            if (SessionSortInfo == null)
            {
                // The default sort is the code column ascending. It is created only when none
                // exists, so a sort chosen earlier in the session is kept.
                SessionSortInfo =
                    new SortInfo(
                        dgd商品List.Columns[(int)Columns.商品_商品コード].SortExpression,
                        SortOrderType.Asc);
            }
            if (SessionPageInfo == null)
            {
                SessionPageInfo = new PageInfo(uctl商品PageSize.Value);
            }
            else
            {
                // Pushes the stored page size back into the selector so the popup shows the size
                // the grid will actually use.
                uctl商品PageSize.Value = SessionPageInfo.PageSize;
            }

            // 検索条件を作成
            商品CVO cvo = new 商品CVO();
            cvo.商品コード.LikeMiddle = StringUtil.TrimToNull(txt商品コード.Text);
            cvo.商品名.LikeMiddle = StringUtil.TrimToNull(txt商品名.Text);
            // The quick search and vcst商品コード_存在_ServerValidate build these filters the same way,
            // so a change to one usually belongs in the other as well.
            cvo.表示.Equal = "1";
            if (Mode == ModeType.入庫予定)
            {
                cvo.在庫管理.Equal = "する";
                cvo.仕入先ID.Equal = 仕入先ID;
            }

            // 商品コード・商品名に条件が入力されていたら商品が1つかどうかをチェック
            if (ValidateUtil.IsNotEmpty(txt商品コード.Text) || ValidateUtil.IsNotEmpty(txt商品名.Text))
            {
                商品Logic logic = new 商品Logic(BasePage.SessionLoginUser);
                // The count runs only when either box has text. Exactly one hit returns early with
                // the product filled in. Zero hits return with the validator failed. Two or more
                // hits fall through to open the popup.
                int cnt = logic.Count(cvo);
                // Reset to the code box on every search because the zero-hit branch may have
                // pointed it at the name box.
                vcst商品コード_存在.ControlToValidate = txt商品コード.ID;
                if (cnt == 1)
                {
                    // 1件だけだったら
                    // 商品コード・商品名に固定値をセット
                    商品LVO = logic.Get商品LVOList(cvo, null, null, 0, true, new 商品Logic.Join(joinDao => { joinDao.JoinName(); }))[0];
                    txt商品コード.Text = 商品LVO.商品コード;
                    txt商品名.Text = 商品LVO.商品名;
                    // 引数付きの商品選択ボタンが押されたとき発生するイベントハンドラを実行する。
                    if (SelectedItemChanged != null) { SelectedItemChanged(sender, e); }
                    return;
                }
                else if (cnt == 0)
                {
                    vcst商品コード_存在.ErrorMessage = "存在しない商品です。";
                    vcst商品コード_存在.IsValid = false; 
                    // When only the name was typed, the error is shown next to the name box
                    // instead of the code box.
                    if (string.IsNullOrEmpty(txt商品コード.Text)  && !string.IsNullOrEmpty(txt商品名.Text))
                    {
                        vcst商品コード_存在.ControlToValidate = txt商品名.ID;
                    }
                    return;
                }
            }

            // 検索条件を初期化
            ResetCondition();

            // 商品コード・商品名をモーダルポップアップの条件にコピー
            txt商品_商品コード.Text = txt商品コード.Text;
            // Copied after ResetCondition, because that call empties these popup fields.
            txt商品_商品名.Text = txt商品名.Text;

            // モーダルポップアップを表示
            ModalPopupExtender.Show();

            // [商品一覧作成]処理実行
            Create商品List();
        }

        protected void clbtnクリア_Click(object sender, EventArgs e)
        {
            // [クリア]処理実行
            Clear();

            // 商品選択の変更イベントハンドラを実行する。
            if (SelectedItemChanged != null) { SelectedItemChanged(sender, e); }
        }

        /// <summary>
        /// Empties only the two text boxes. The 商品LVO property keeps its last value.
        /// </summary>
        public void Clear()
        {
            // 商品コード・商品名をクリア
            txt商品コード.Text = string.Empty;
            txt商品名.Text = string.Empty;
        }

        /// <summary>
        /// Counts by Equal on the trimmed code alone and ignores the name box. One hit also sets
        /// 商品LVO, which refills both boxes as a side effect of validation.
        /// </summary>
        protected void vcst商品コード_存在_ServerValidate(object sender, ServerValidateEventArgs args)
        {
            商品CVO cvo = new 商品CVO();
            cvo.商品コード.Equal = StringUtil.TrimToNull(txt商品コード.Text);
            cvo.表示.Equal = "1";
            if (Mode == ModeType.入庫予定)
            {
                cvo.在庫管理.Equal = "する";
                cvo.仕入先ID.Equal = 仕入先ID;
            }

            商品Logic logic = new 商品Logic(BasePage.SessionLoginUser);
            int cnt = logic.Count(cvo);

            if (cnt == 1)
            {
                商品LVO = logic.Get商品LVOList(cvo, null, null, 0, true, new 商品Logic.Join(joinDao => { joinDao.JoinName(); }))[0];
            }
            else if (cnt == 0)
            {
                vcst商品コード_存在.ErrorMessage = "存在しない商品です。";
                if (string.IsNullOrEmpty(txt商品コード.Text) && !string.IsNullOrEmpty(txt商品名.Text))
                {
                    vcst商品コード_存在.ControlToValidate = txt商品名.ID;
                }
                args.IsValid = false;
            }
            else
            {
                // Two or more rows with the same code under these filters fail validation, and the
                // message directs the user to the search popup.
                vcst商品コード_存在.ErrorMessage = "商品が複数存在します。商品検索より検索してください。";
                args.IsValid = false;
            }
        }

        /// <summary>
        /// Runs the popup's own search. Unlike the quick search, it replaces the stored sort and
        /// page state.
        /// </summary>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // Validationに失敗した場合はそのまま終了
            if (!Page.IsValid) { return; }

            // 並び順情報、ページ情報を生成
            SessionSortInfo = new SortInfo(dgd商品List.Columns[(int)Columns.商品_商品コード].SortExpression, SortOrderType.Asc);
            SessionPageInfo = new PageInfo(uctl商品PageSize.Value);

            // [商品一覧作成]処理実行
            Create商品List();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // [検索条件初期化]処理実行
            ResetCondition();
        }

        /// <summary>
        /// In 入庫予定 mode the supplier stays fixed to 仕入先ID, matching the locked dropdown. Otherwise
        /// the blank first item inserted during setup is selected.
        /// </summary>
        private void ResetCondition()
        {
            if (Mode == ModeType.入庫予定)
            {
                ddl商品_仕入先ID.SelectedValue = 仕入先ID;
            }
            else
            {
                ddl商品_仕入先ID.SelectedValue = string.Empty;
            }
            txt商品_商品コード.Text = string.Empty;
            txt商品_商品名.Text = string.Empty;
            txt商品_商品名カナ.Text = string.Empty;
            txt商品_型番.Text = string.Empty;
            txt商品_JANコード.Text = string.Empty;
            ddl商品_カテゴリID.SelectedValue = string.Empty;
            cddl商品_在庫_状態.Clear();
            txt在庫_数量From.Text = string.Empty;
            txt在庫_数量To.Text = string.Empty;
            txt在庫_注文数From.Text = string.Empty;
            txt在庫_注文数To.Text = string.Empty;
            txt在庫_注文可能数From.Text = string.Empty;
            txt在庫_注文可能数To.Text = string.Empty;
            txt在庫_注残数From.Text = string.Empty;
            txt在庫_注残数To.Text = string.Empty;
        }

        protected void btn閉じる_Click(object sender, EventArgs e)
        {
            // モーダルポップアップを閉じる
            ModalPopupExtender.Hide();
        }

        #endregion

        #region 主処理

        /// <summary>
        /// 閲覧画面初期化
        /// </summary>
        private void SetUpPage()
        {
            SetUpPage_ddl商品_カテゴリID();
            SetUpPage_ddl商品_仕入先ID();
        }

        /// <summary>
        /// ドロップダウンリスト「商品_カテゴリID」初期化
        /// </summary>
        private void SetUpPage_ddl商品_カテゴリID()
        {
            // Sorted by 表示順. An empty list hides the whole category condition; otherwise a blank
            // first item represents "no category" and gives ResetCondition an empty value to
            // select.
            カテゴリLogic logic = new カテゴリLogic(BasePage.SessionLoginUser);
            SortInfo sortinfo = new SortInfo("カテゴリ.表示順", SortOrderType.Asc);
            List<カテゴリLVO> カテゴリLVOList = logic.GetカテゴリLVOList(null, sortinfo);
            if (カテゴリLVOList.Count == 0)
            {
                plh商品_カテゴリID.Visible = false;
            }
            else
            {
                ddl商品_カテゴリID.DataTextField = "カテゴリ名";
                ddl商品_カテゴリID.DataValueField = "カテゴリID";
                ddl商品_カテゴリID.DataSource = カテゴリLVOList;
                ddl商品_カテゴリID.DataBind();
                ddl商品_カテゴリID.Items.Insert(0, new ListItem());
            }
        }

        /// <summary>
        /// ドロップダウンリスト「商品_仕入先ID」初期化
        /// </summary>
        private void SetUpPage_ddl商品_仕入先ID()
        {
            仕入先Logic logic = new 仕入先Logic(BasePage.SessionLoginUser);
            // Suppliers are listed by name. The blank item inserted below plays the same role as
            // in the category dropdown.
            SortInfo sortinfo = new SortInfo("仕入先.仕入先名", SortOrderType.Asc);
            List<仕入先LVO> 仕入先LVOList = logic.Get仕入先LVOList(null, sortinfo);
            if (仕入先LVOList.Count == 0)
            {
                plh商品_仕入先ID.Visible = false;
            }
            else
            {
                ddl商品_仕入先ID.DataTextField = "仕入先名";
                ddl商品_仕入先ID.DataValueField = "仕入先ID";
                ddl商品_仕入先ID.DataSource = 仕入先LVOList;
                ddl商品_仕入先ID.DataBind();
                ddl商品_仕入先ID.Items.Insert(0, new ListItem());
                // The supplier is preselected and disabled, so the popup can't search outside
                // 仕入先ID in this mode.
                if (Mode == ModeType.入庫予定)
                {
                    ddl商品_仕入先ID.SelectedValue = 仕入先ID;
                    ddl商品_仕入先ID.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 商品一覧
        /// </summary>
        private void Create商品List()
        {
            商品Logic logic = new 商品Logic(BasePage.SessionLoginUser);
            商品CVO cvo = CreateCVO();
            // The total is counted before one page is fetched. It feeds the count label and the
            // grid's VirtualItemCount, and zero hides the list and shows a warning instead.
            int itemCount = logic.Count(cvo);
            if (itemCount == 0)
            {
                MessageAjax.SetWarning("データがありません");
                UpdatePanelMessage();
                plh商品List.Visible = false;
                return;
            }
            plh商品List.Visible = true;
            lbl商品AllCount.Text = itemCount.ToString();
            // Fetches a single page at offset PageIndex × PageSize with stock left-outer-joined.
            // For example, index 2 with size 20 skips 40 rows and takes 20.
            List<商品LVO> 商品LVOs = logic.Get商品LVOList(cvo, SessionSortInfo, SessionPageInfo.PageSize, SessionPageInfo.PageIndex * SessionPageInfo.PageSize, true, new 商品Logic.Join(joinDao => { joinDao.LeftOuterJoin在庫(); }));
            List<商品Data> 商品Data = new List<商品Data>();
            // Flattens each LVO into 商品Data and turns the stock numbers into strings for binding.
            for (int i = 0; i < 商品LVOs.Count; i++)
            {
                商品LVO lvo = 商品LVOs[i];
                商品Data data = new 商品Data();
                data.商品_商品ID = lvo.商品ID;
                data.商品_商品コード = lvo.商品コード;
                data.商品_商品名 = lvo.商品名;
                data.商品_在庫_状態 = lvo.在庫.状態;
                data.商品_在庫_数量 = lvo.在庫.数量.ToString();
                data.商品_在庫_注文数 = lvo.在庫.注文数.ToString();
                data.商品_在庫_注文可能数 = lvo.在庫.注文可能数.ToString();
                data.商品_在庫_注残数 = lvo.在庫.注残数.ToString();

                商品Data.Add(data);
            }
            // CurrentPageIndex and VirtualItemCount let the grid page across the full result while
            // only the current page's rows are bound.
            dgd商品List.CurrentPageIndex = SessionPageInfo.PageIndex;
            dgd商品List.PageSize = SessionPageInfo.PageSize;
            dgd商品List.VirtualItemCount = itemCount;
            dgd商品List.DataSource = 商品Data;
            dgd商品List.DataBind();
        }

        #endregion

        #region DataGridイベントハンドラ

        protected void dgd商品List_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // Hands the clicked column's expression to NextOrder on the shared session sort, then
            // rebinds from the current page.
            SessionSortInfo.NextOrder(e.SortExpression);
            Create商品List();
        }

        protected void dgd商品List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Only the index changes, and the stored size and sort are kept for the next fetch.
            SessionPageInfo.PageIndex = e.NewPageIndex;
            Create商品List();
        }

        protected void uctl商品PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets to page 0 because the old index may not exist at the new size. For example,
            // page 5 at size 10 has no counterpart when 30 rows are shown 50 at a time.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctl商品PageSize.Value;
            Create商品List();
        }

        protected void dgd商品List_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Passes the current session sort so the grid can style the sorted column.
            PageUtil.SetDataGridSelectedCssClass(e, dgd商品List, SessionSortInfo);
        }

        #endregion DataGridイベントハンドラ

        #region DataGridコマンドイベントハンドラ

        protected void dgd商品List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have index -1 and carry no product.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            ModalPopupExtender.Hide();

            // コマンドパラメータを元に商品LVOを取得
            string 商品ID = (string)e.CommandArgument;
            // CommandArgument is cast directly to the product ID string, and the full record is
            // loaded by that ID.
            商品Logic logic = new 商品Logic(BasePage.SessionLoginUser);
            商品LVO = logic.Get商品LVO(商品ID);
            txt商品コード.Text = 商品LVO.商品コード;
            txt商品名.Text = 商品LVO.商品名;
            // The event is raised with the grid as sender after both boxes are filled.
            if (SelectedItemChanged != null) { SelectedItemChanged(source, e); }

            UpdatePanel("upnlContent");
        }

        #endregion

        /// <summary>
        /// A flat row for dgd商品List that holds every value as a string.
        /// </summary>
        private class 商品Data
        {
            public string 商品_商品ID { get; set; }
            public string 商品_商品コード { get; set; }
            public string 商品_商品名 { get; set; }
            public string 商品_在庫_状態 { get; set; }
            public string 商品_在庫_数量 { get; set; }
            public string 商品_在庫_注文数 { get; set; }
            public string 商品_在庫_注文可能数 { get; set; }
            public string 商品_在庫_注残数 { get; set; }
        }
        #endregion

        /// <summary>
        /// The setter dereferences value.商品ID, so null throws. It stores a record refetched by that
        /// ID rather than the passed object, then overwrites both text boxes.
        /// </summary>
        public 商品LVO 商品LVO
        {
            get { return _商品LVO; }
            set
            {
                _商品LVO =
                    new 商品Logic(BasePage.SessionLoginUser).Get商品LVO(value.商品ID);

                txt商品コード.Text = _商品LVO.商品コード;
                txt商品名.Text = _商品LVO.商品名;
            }
        }
        private 商品LVO _商品LVO;
    }
}
