/*
 * Implements a client picker: a pair of code and name boxes plus a modal popup, in which the user
 * filters, sorts and pages a grid of clients and picks one row. Picking a row stores the client's
 * ID and LVO in ViewState, fills the two boxes and raises SelectedClientChanged. The clear button
 * empties them and raises the same event. Sort and paging for the popup grid are kept in Session,
 * so SetUpPage or the search button must store them before the sort, page and page-size handlers
 * read them. Every rebuild of the grid goes through Create得意先List, which counts the matches first
 * and then fetches only the current page.
 */
namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using Fenroto.Common.Data;
    using Fenroto.Common.Web;
    using Fenroto.Common.Web.UI.Misc;
    using Fenroto.Common.Web.Util;
    using Fenroto.Logistics.Customer.Common.Logic;
    using Fenroto.Logistics.Common.Web;
    using Fenroto.Logistics.Customer.Common.Orm;

    /// <summary>
    /// ClientSelect.ascx の機能を提供するクラスです。
    /// </summary>
    public partial class ClientSelect : BaseUserControl
    {
        protected TextBox txt得意先コード;
        protected RequiredFieldValidator vreq得意先コード;
        protected ValidatorCalloutExtender vcreq得意先コード;
        protected TextBox txt得意先名;
        protected CoolButton clbtn得意先検索;
        protected CoolButton clbtnクリア;
        protected CustomValidator vcst得意先コード_存在;
        protected ValidatorCalloutExtender vccst得意先コード_存在;
        protected Label lbl得意先名;
        /// <summary>
        /// The server code here only ever hides this popup: in SetUpPage, on the close button and
        /// after a row is picked.
        /// </summary>
        protected ModalPopupExtender ModalPopupExtender;
        protected Button btnDummyTarget;
        protected Panel pnlSelectClient;
        protected Button btn閉じる;
        protected UpdatePanel upnl郵便番号;
        protected TextBox txt得意先_得意先コード;
        protected TextBox txt得意先_得意先名;
        protected TextBox txt得意先_得意先名カナ;
        protected CoolButton clbtn検索;
        protected CoolButton clbtnリセット;
        protected PlaceHolder plh得意先List;
        protected PageSize uctl得意先PageSize;
        protected Label lbl得意先AllCount;
        protected Label lbl得意先CountUnit;
        protected DataGrid dgd得意先List;
        protected UpdateProgress updprgContent;

        /// <summary>
        /// ソート情報のセッション格納用キーを返します。
        /// </summary>
        private static string SessionKey_SortInfo = string.Format("{0}:SortInfo", typeof(ClientSelect).FullName);

        /// <summary>
        /// PageInfo情報のセッション格納用キーを返します。
        /// </summary>
        private static string SessionKey_PageInfo = string.Format("{0}:PageInfo", typeof(ClientSelect).FullName);

        /// <summary>
        /// 得意先IDのViewStateキーを返します。
        /// </summary>
        protected readonly string 得意先ID_ViewStateKey = "ClientID_ViewStateKey";

        /// <summary>
        /// 得意先LVOのViewStateキーを返します。
        /// </summary>
        protected readonly string 得意先LVO_ViewStateKey = "ClientLVO_ViewStateKey";

        /// <summary>
        /// Row shape bound to dgd得意先List. Create得意先List copies the ID, code and name of each
        /// fetched LVO into one of these, so the grid binds three plain string properties.
        /// </summary>
        private class 得意先Data
        {
            /// <summary>
            /// 得意先IDを取得、設定します。
            /// </summary>
            public string 得意先_得意先ID 
            { 
                get { return m得意先_得意先ID; }
                set { m得意先_得意先ID = value; }    
            }

            /// <summary>
            /// 得意先コードを取得、設定します。
            /// </summary>
            public string 得意先_得意先コード 
            { 
                get { return m得意先_得意先コード; }
                set { m得意先_得意先コード = value; }    
            }

            /// <summary>
            /// 得意先名を取得、設定します。
            /// </summary>
            public string 得意先_得意先名 
            { 
                get { return m得意先_得意先名; }
                set { m得意先_得意先名 = value; }    
            }

            /// <summary>
            /// 得意先IDを表します。
            /// </summary>
            private string m得意先_得意先ID;

            /// <summary>
            /// 得意先コードを表します。
            /// </summary>
            private string m得意先_得意先コード;

            /// <summary>
            /// 得意先名を表します。
            /// </summary>
            private string m得意先_得意先名;
        }

        /// <summary>
        /// DataGridの列を表します。
        /// </summary>
        private enum Columns
        {
            /// <summary>
            /// Values are indexes into dgd得意先List.Columns and must follow the grid's column order.
            /// Column 1 supplies the default sort expression used by SetUpPage and the search
            /// button.
            /// </summary>
            得意先_得意先ID = 0,

            得意先_得意先コード = 1,

            得意先_得意先名 = 2,
        }

        /// <summary>
        /// ソート情報の格納先であるSession変数を取得、設定します。
        /// </summary>
        public static SortInfo SessionSortInfo
        {
            // The key depends only on the type, so every ClientSelect in the same session shares
            // this slot. It is null until SetUpPage or the search button stores a value.
            get { return (SortInfo)HttpContext.Current.Session[SessionKey_SortInfo]; }
            set { HttpContext.Current.Session[SessionKey_SortInfo] = value; }
        }

        /// <summary>
        /// PageInfo情報の格納先であるSession変数を取得、設定します。
        /// </summary>
        public static PageInfo SessionPageInfo
        {
            get { return (PageInfo)HttpContext.Current.Session[SessionKey_PageInfo]; }
            set { HttpContext.Current.Session[SessionKey_PageInfo] = value; }
        }

        /// <summary>
        /// 必須かどうかを取得、設定します。
        /// 得意先コードが必須となります。
        /// </summary>
        public bool Mandatory
        {
            // Reads and writes the required-field validator directly, so a later Enabled
            // assignment overwrites it. Enabled = false also turns the requirement off, and
            // Enabled = true turns it on even when Mandatory was false.
            get { return vreq得意先コード.Enabled; }
            set { vreq得意先コード.Enabled = value; }
        }

        /// <summary>
        /// 有効かどうかを取得、設定します。
        /// </summary>
        public bool Enabled
        {
            get { return txt得意先コード.Enabled; }
            set
            {
                txt得意先コード.Enabled = value;

                vreq得意先コード.Enabled = value;
                vcreq得意先コード.Enabled = value;

                txt得意先名.Enabled = value;

                // The search and clear buttons are hidden rather than disabled, so a disabled
                // picker renders neither button.
                clbtn得意先検索.Visible = value;
                clbtnクリア.Visible = value;

                vccst得意先コード_存在.Enabled = value;
            }
        }

        /// <summary>
        /// 得意先IDを取得、設定します。
        /// </summary>
        public string 得意先ID
        {
            get 
            {

                // A missing ID runs SetUpPage, which hides the popup and may reset the session
                // sort and paging, and the getter then still returns null. Reading this property
                // therefore has side effects.
                if (ViewState[得意先ID_ViewStateKey] == null)
                {
                    SetUpPage(); 
                }

                return (string)ViewState[得意先ID_ViewStateKey];
            }

            set 
            { 
                ViewState[得意先ID_ViewStateKey] = value;

                // A null or blank value only clears the stored ID. The boxes and the stored LVO
                // keep their old contents, which is why Clear empties those itself.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // A non-blank ID is looked up at once through 得意先Logic for the logged-in user,
                    // and the code and name it returns overwrite both text boxes.
                    得意先LVO = new 得意先Logic(BasePage.SessionLoginUser).Get得意先LVO(value, true);
                    txt得意先コード.Text = 得意先LVO.得意先コード;
                    txt得意先名.Text = 得意先LVO.得意先名;
                }
            }
        }

        /// <summary>
        /// 得意先LVOを取得、設定します。
        /// </summary>
        public 得意先LVO 得意先LVO
        {
            get 
            { 
                // Uses the same lazy SetUpPage call as the 得意先ID getter. After Clear this returns
                // null.
                if (ViewState[得意先LVO_ViewStateKey] == null)
                {
                    SetUpPage();
                }

                return (得意先LVO)ViewState[得意先LVO_ViewStateKey]; ;
            }

            // Outside code selects a client by setting 得意先ID, which loads this LVO.
            protected set { ViewState[得意先LVO_ViewStateKey] = value; }
        }

        /// <summary>
        /// ページがロードされるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip setup, so the sort and paging chosen in the popup carry over between
            // requests.
            if (IsPostBack)
            {
                return;
            }

            SetUpPage();
        }

        /// <summary>
        /// [クリア]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtnクリア_Click(object sender, EventArgs e)
        {
            Clear();

            // Raised with the clear button as sender; handlers then read 得意先ID and 得意先LVO as null.
            if (SelectedClientChanged != null)
            {
                SelectedClientChanged(sender, e);
            }
        }        

#region [モーダルな状態] 得意先AutoCompleteExtender

        /// <summary>
        /// 得意先の選択がされたときに発生するイベントです。
        /// </summary>
        public event EventHandler SelectedClientChanged;

        /// <summary>
        /// [検索]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // On invalid input the grid is left as it was, and no message is set here.
            if (!Page.IsValid)
            {
                return;
            }

            // ソート情報を設定
            SessionSortInfo = new SortInfo(dgd得意先List.Columns[(int)Columns.得意先_得意先コード].SortExpression);

            // ページ情報を設定
            SessionPageInfo = new PageInfo(uctl得意先PageSize.Value, 0);

            // 得意先Listを作成
            Create得意先List();
        }

        /// <summary>
        /// [リセット]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            ResetCondition();
        }

        /// <summary>
        /// [閉じる]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void btn閉じる_Click(object sender, EventArgs e)
        {
            ModalPopupExtender.Hide();
        }

        /// <summary>
        /// dgd得意先Listでソートが発生したときに発生するイベントを処理します。
        /// </summary>
        /// <param name="source">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void dgd得意先List_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // Passes the clicked column's expression to the session SortInfo, which decides the
            // new order. This needs SessionSortInfo to be non-null, which SetUpPage or the search
            // button ensures while the session lasts.
            SessionSortInfo.NextOrder(e.SortExpression);

            Create得意先List();
        }

        /// <summary>
        /// dgd得意先Listでページングが発生したときに発生するイベントを処理します。
        /// </summary>
        /// <param name="source">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void dgd得意先List_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // The new page index is stored in session, and Create得意先List turns it into a row
            // offset.
            SessionPageInfo.PageIndex = e.NewPageIndex;

            Create得意先List();
        }

        /// <summary>
        /// uctl得意先PageSizeで項目が選択されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void uctl得意先PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index goes back to 0 because the old page may not exist at the new size. For
            // example, index 4 at size 10 starts at row 40, but at size 50 it would start at row
            // 200.
            SessionPageInfo.PageIndex = 0;
            SessionPageInfo.PageSize = uctl得意先PageSize.Value;

            Create得意先List();
        }

        /// <summary>
        /// dgd得意先Listでデータバインド後に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void dgd得意先List_ClientDataBound(object sender, DataGridItemEventArgs e)
        {
            PageUtil.SetDataGridSelectedCssClass(e, dgd得意先List, SessionSortInfo);
        }
#endregion

#region メソッド

        /// <summary>
        /// dgd得意先Listで選択後に発生するイベントを処理します。
        /// </summary>
        /// <param name="source">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void dgd得意先List_ClientCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have ItemIndex -1 and carry no client ID, so commands
            // from them are ignored.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            // 明示的に閉じる。
            ModalPopupExtender.Hide();

            // コマンド引数から得意先IDを取得
            得意先ID = (string)e.CommandArgument;

            // LVOを設定
            得意先LVO = new 得意先Logic(BasePage.SessionLoginUser).Get得意先LVO(得意先ID, true);

            // 各テキストボックスに値を設定
            txt得意先コード.Text = 得意先LVO.得意先コード;
            txt得意先名.Text = 得意先LVO.得意先名;

            // 得意先の選択がされたときに発生するイベントを実行
            if (SelectedClientChanged != null)
            {
                // Raised after the boxes and ViewState already hold the new client, so handlers
                // can read 得意先ID and 得意先LVO.
                SelectedClientChanged(source, e);
            }

            // 得意先名が更新されるのでコントロールを更新
            UpdatePanel("upnlContent");
        }

        /// <summary>
        /// 初期化時の処理を行います。
        /// 明示的に閉じることが必要なポップアップはこのメソッドが必要です。
        /// </summary>
        private new void SetUpPage()
        {
            // Every call hides the popup, including the lazy calls from the 得意先ID and 得意先LVO
            // getters.
            ModalPopupExtender.Hide();

            // When both boxes already show a client, the existing session sort and paging are
            // kept. Otherwise they are reset to the code column and the first page at the chosen
            // page size.
            if (!string.IsNullOrWhiteSpace(txt得意先コード.Text) && !string.IsNullOrWhiteSpace(txt得意先名.Text))
            {
                return;
            }

            SessionSortInfo = new SortInfo(dgd得意先List.Columns[(int)Columns.得意先_得意先コード].SortExpression);
            SessionPageInfo = new PageInfo(uctl得意先PageSize.Value, 0);
        }

        /// <summary>
        /// 入力項目をクリアします。
        /// </summary>
        public void Clear()
        {
            // The text boxes are emptied here because setting 得意先ID to null does not touch them.
            txt得意先コード.Text = string.Empty;
            txt得意先名.Text = string.Empty;

            得意先ID = null;
            得意先LVO = null;
        }

        /// <summary>
        /// 入力内容をリセットします
        /// </summary>
        private void ResetCondition()
        {
            // Only the popup's filter boxes are cleared. The grid and the session sort and paging
            // stay until the next search.
            txt得意先_得意先コード.Text = string.Empty;
            txt得意先_得意先名.Text = string.Empty;
            txt得意先_得意先名カナ.Text = string.Empty;
        }

        /// <summary>
        /// 得意先Listを作成します。
        /// </summary>
        private void Create得意先List()
        {
            var 得意先Logic = new 得意先Logic(BasePage.SessionLoginUser);

            得意先CVO oCVO = CreateCVO();
            // Counts with the same condition first, so an empty result can be reported without
            // fetching any rows.
            int iAllCount = 得意先Logic.Count(oCVO);

            // With no matches, a warning is shown and the list is hidden. The grid keeps whatever
            // it was last bound to.
            if (iAllCount == 0)
            {
                MessageAjax.SetWarning("データがありません");
                UpdatePanelMessage();
                plh得意先List.Visible = false;
            }
            else
            {
                plh得意先List.Visible = true;

                lbl得意先AllCount.Text = iAllCount.ToString();

                int iPageSize = SessionPageInfo.PageSize;
                // This is a row offset, not a page number: page index 2 with page size 20 gives
                // 40, so the fetch starts at the 41st row.
                int iPageIndex = SessionPageInfo.PageIndex * iPageSize;

                List<得意先LVO> oLVOList = 得意先Logic.Get得意先LVOList(oCVO, SessionSortInfo, iPageSize, iPageIndex);

                var o得意先DataList = new List<得意先Data>();

                foreach (var oLVO in oLVOList)
                {
                    var o得意先Data = new 得意先Data();

                    o得意先Data.得意先_得意先ID = oLVO.得意先ID;
                    o得意先Data.得意先_得意先コード = oLVO.得意先コード;
                    o得意先Data.得意先_得意先名 = oLVO.得意先名;

                    o得意先DataList.Add(o得意先Data);
                }

                // The data source holds only the current page's rows, while VirtualItemCount
                // passes the total to the pager. For example, 95 matches at size 20 give 5 pages.
                dgd得意先List.CurrentPageIndex = SessionPageInfo.PageIndex;
                dgd得意先List.PageSize = SessionPageInfo.PageSize;
                dgd得意先List.VirtualItemCount = iAllCount;
                dgd得意先List.DataSource = o得意先DataList;
                dgd得意先List.DataBind();
            }
        }
#endregion
    }
}
