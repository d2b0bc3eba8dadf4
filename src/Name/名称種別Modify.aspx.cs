#region 作成情報
// テーブル名  ：名称種別
#endregion
namespace Fenroto.Logistics.Customer.Web.Name
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.VisualBasic;
    using Fenroto.Common.Data;
    using Fenroto.Common.Data.Generator;
    using Fenroto.Common.Util;
    using Fenroto.Common.Util.Exception;
    using Fenroto.Common.Web;
    using Fenroto.Common.Web.UI;
    using Fenroto.Common.Web.UI.Code.Logic;
    using Fenroto.Common.Web.Util;
    using Fenroto.Logistics.Common;
    using Fenroto.Logistics.Common.Web;
    using Fenroto.Logistics.Customer;
    using Fenroto.Logistics.Customer.Common.Logic;
    using Fenroto.Logistics.Customer.Common.Orm;
    using Fenroto.Logistics.Customer.Common.Orm.Base;
    using Fenroto.Logistics.Customer.Common.Logic.Base;


    /// <summary>
    /// 名称種別の更新画面です。
    /// </summary>
	public class 名称種別Modify : BasePage
    {
        #region 画面部品
        /// <summary>
        /// The 名称種別 code is shown read-only. Updates and deletes use the code in Session名称種別コード,
        /// not this label's text.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl名称種別_名称種別コード;
        protected global::System.Web.UI.WebControls.TextBox txt名称種別_名称種別名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq名称種別_名称種別名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq名称種別_名称種別名;
        /// <summary>
        /// Displays 更新日 to the minute; seconds are not shown.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl名称種別_更新日;
        protected global::System.Web.UI.WebControls.PlaceHolder plh名称List;
        protected global::System.Web.UI.WebControls.DataGrid dgd名称List;
        protected global::System.Web.UI.WebControls.Label lbl名称AllCount;
        protected global::System.Web.UI.WebControls.Label lbl名称CountUnit;
        /// <summary>
        /// Server-side check on the 名称 list, run through vcst名称List_ServerValidate. Because of it,
        /// the 修正 button fails validation when the list is missing.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator vcst名称List;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn名称登録;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn削除;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
        #endregion

        #region private member

        /// <summary>
        /// 遷移先から戻る時のキー
        /// </summary>
        private static readonly string SessionKey_名称種別コード = string.Format("{0}:名称種別コード", typeof(名称種別Modify).FullName);

        /// <summary>
        /// 名称一覧の表示用データです。
        /// </summary>
        private class 名称Data
        {
            /// <summary>名称コードを取得・設定します。</summary>
            public string 名称_名称コード
            {
                // Each field of 名称Data is a string so the grid can bind to values that are already
                // formatted. Create名称List fills them from one 名称VO each.
                get;
                set;
            }
            /// <summary>名称値1を取得・設定します。</summary>
            public string 名称_名称値1
            {
                get;
                set;
            }
            /// <summary>表示順を取得・設定します。</summary>
            public string 名称_表示順
            {
                // Holds the numeric 表示順 converted with ToString.
                get;
                set;
            }
            /// <summary>初期表示を取得・設定します。</summary>
            public string 名称_初期表示
            {
                // Holds 名称値1 of the VO's 初期表示Name, not a raw flag.
                get;
                set;
            }
        }

        /// <summary>名称種別コードをセッションから取得または設定します。</summary>
        public static string Session名称種別コード
        {
            // Keyed by this type's full name, so other pages' session entries cannot collide with
            // it. The getter returns null when the key was never set.
            get { return (string)System.Web.HttpContext.Current.Session[名称種別Modify.SessionKey_名称種別コード]; }
            set { System.Web.HttpContext.Current.Session[名称種別Modify.SessionKey_名称種別コード] = value; }
        }
        /// <summary>名称Logic</summary>
        private static Base名称Logic.Join lm;
        /// <summary>名称Logic</summary>
        private static Base名称Logic.Join ln;
        #endregion

        #region Eventハンドラ

        #region ページイベント
        /// <summary>ページロード処理を行います。</summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                // 必要な場合ポストバック時にスクロールポジションを再設定させます。
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                // 名称種別List.Session名称種別VO is the working copy shared with the 名称Register and
                // 名称Modify pages. It is fetched from the database only when it is null, so
                // returning from those pages keeps pending edits.
                if (名称種別List.Session名称種別VO == null)
                {
                    名称種別List.Session名称種別VO = new 名称種別Logic(SessionLoginUser).Get名称種別LVO(名称種別Modify.Session名称種別コード, true);
                    // Loads the detail 名称 rows for the code, sorted by 表示順 ascending and with the
                    // JoinName join. The grid binds from this list.
                    名称種別List.Session名称種別VO.名称List = new 名称Logic(SessionLoginUser).Get名称LVOListBy名称種別コード(名称種別Modify.Session名称種別コード, new SortInfo("名称.表示順", SortOrderType.ASC), true, new Base名称Logic.Join(dao => dao.JoinName())).ToList();
                }
                this.SetUpPage();
                // The header fields come from the session copy, so a name typed before moving to a
                // child page shows up again.
                this.SetUpVO(名称種別List.Session名称種別VO);
            }
        }
        #endregion

        #region 初期化系
        /// <summary>
        /// ページの初期設定を行います。
        /// </summary>
        private void SetUpPage()
        {
        }

        /// <summary>
        /// コードより取得したVOをページへセットします
        /// </summary>
        private void SetUpVO(名称種別VO 名称種別VO)
        {
            lbl名称種別_名称種別コード.Text = 名称種別VO.名称種別コード;
            txt名称種別_名称種別名.Text = 名称種別VO.名称種別名;
            lbl名称種別_更新日.Text = 名称種別VO.更新日.ToString("yyyy/MM/dd HH:mm");
        }

        #endregion

        #region STEP2イベント

        #region ボタンイベント

        #region 名称登録ボタン
        /// <summary>
        /// 「明細の新規登録」ボタン押下時に名称の登録画面へ遷移します。
        /// </summary>
        protected void clbtn名称登録_Click(object sender, EventArgs e)
        {
            // Copies the typed 名称種別名 into the session VO before leaving, so the edit survives the
            // trip to 名称Register.
            this.CreateVO();
            // Tells 名称Register where to go back to; it returns to this page, which then reuses the
            // session VO.
            名称Register.SessionReturnPath = "名称種別Modify.aspx";
            new PageTransfer("名称Register.aspx").Redirect();
        }
        #endregion

        #region 修正ボタン
        /// <summary>
        /// 修正ボタンを押下時
        /// </summary>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }

            名称種別Logic tableLogic = new 名称種別Logic(SessionLoginUser);

            try
            {
                // Sends the session VO, with the name just copied in, to ModifyByPK, keyed by
                // Session名称種別コード.
                tableLogic.ModifyByPK(this.CreateVO(), 名称種別Modify.Session名称種別コード, true);
                // Runs only when the modify call did not throw. It reloads the code data for this
                // 名称種別.
                CodeLogic.Reload(名称種別List.Session名称種別VO.名称種別コード);
            }
            catch (UserException ex)
            {
                // Business errors keep the user on the page with the session VO intact, so the
                // edit can be retried.
                MessageAjax.SetError(ex.Message);
                return;
            }

            MessageAjax.SetInfo("修正しました。");
            // Clearing the session VO makes the next visit to the edit page reload fresh data from
            // the database.
            名称種別List.Session名称種別VO = null;
            new PageTransfer("名称種別List.aspx").Redirect();
        }
        #endregion

        #region リセットボタン
        /// <summary>
        /// リセットボタン押下時
        /// </summary>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Replaces the session VO with a fresh copy from the database, which throws away
            // unsaved header and detail edits. The new object has no 名称List yet.
            名称種別List.Session名称種別VO = new 名称種別Logic(SessionLoginUser).Get名称種別LVO(名称種別List.Session名称種別VO.名称種別コード, true);
            this.SetUpVO(名称種別List.Session名称種別VO);
            // The list must be reloaded after the VO was replaced; Create名称List then reads the new
            // list and rebinds the grid.
            名称種別List.Session名称種別VO.名称List = new 名称Logic(SessionLoginUser).Get名称LVOListBy名称種別コード(名称種別Modify.Session名称種別コード, new SortInfo("名称.表示順", SortOrderType.ASC), true, new Base名称Logic.Join(dao => dao.JoinName())).ToList();
            this.Create名称List();
        }
        #endregion

        #region 削除ボタン
        /// <summary>
        /// Unlike 修正, no validation is checked before deleting. Deletion goes by Session名称種別コード.
        /// </summary>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            try
            {
                new 名称種別Logic(SessionLoginUser).DeleteByPK(名称種別Modify.Session名称種別コード, null, true);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            MessageAjax.SetInfo("削除しました。");
            // The session copy is dropped after a successful delete.
            名称種別List.Session名称種別VO = null;
            new PageTransfer("名称種別List.aspx").Redirect();
        }
        #endregion

        #region 戻るボタン
        /// <summary>
        /// 戻るボタン押下時
        /// </summary>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Dropping the session VO discards every unsaved change, including detail rows added
            // or edited on child pages.
            名称種別List.Session名称種別VO = null;
            new PageTransfer("名称種別List.aspx").Redirect();
        }
        #endregion

        #endregion

        #region クリエイトVO
        /// <summary>
        /// 画面項目の入力チェック後DBに登録するVOを作成します。
        /// </summary>
        private 名称種別VO CreateVO()
        {
            // Returns the same session instance after changing it in place, not a new object, so
            // each caller also updates the shared working copy.
            名称種別VO VO = 名称種別List.Session名称種別VO;
            VO.名称種別名 = GeneratorUtil.ToStringValue(this.txt名称種別_名称種別名.Text);
            return VO;
        }
        #endregion

        #endregion

        #region 名称List

        #region EventHandler

        #region Load
        /// <summary>
        /// リストロードを行います。
        /// </summary>
        protected void dgd名称List_Load(object sender, EventArgs e)
        {
            // The grid is built only on the first request. On postbacks it keeps the rows it
            // already had.
            if (this.IsPostBack)
            {
                // 必要な場合初回以降のデータバインドを行います。
            }
            else
                this.Create名称List();
        }
        #endregion

        #region 名称List描画
        /// <summary>
        /// リスト描画処理
        /// </summary>
        private void Create名称List()
        {
            // When Has名称List is false, an empty list is attached. The count label then shows 0,
            // and later code indexes a list that is not null.
            if (!名称種別List.Session名称種別VO.Has名称List)
            {
                名称種別List.Session名称種別VO.名称List = new List<名称VO>();
            }
            List<名称VO> 名称VOList = 名称種別List.Session名称種別VO.名称List;

            lbl名称AllCount.Text = 名称VOList.Count.ToString();

            List<名称Data> 名称DataList = new List<名称Data>();
            // Rows are added in the same order as 名称List, so a grid item index equals that row's
            // position in the list.
            for (int index = 0; index < 名称VOList.Count; index++)
            {
                名称VO dispVO = 名称VOList[index];
                名称Data data = new 名称Data();
                data.名称_名称コード = dispVO.名称コード;
                data.名称_名称値1 = dispVO.名称値1;
                data.名称_表示順 = dispVO.表示順.ToString();
                // Reads 初期表示Name, which assumes the list was loaded with the JoinName join.
                data.名称_初期表示 = dispVO.初期表示Name.名称値1;
                名称DataList.Add(data);
            }
            dgd名称List.DataSource = 名称DataList;
            dgd名称List.DataBind();
        }
        #endregion



        #region アイテムコマンド
        /// <summary>一覧の行コマンドを処理します。</summary>
        protected void dgd名称List_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Header and footer rows report an ItemIndex of -1, so commands from them are ignored.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }
            // Saves the typed header name into the session VO before handing over to 名称Modify.
            this.CreateVO();
            名称Modify.SessionReturnPath = "名称種別Modify.aspx";
            // The index identifies the row in the session VO's 名称List, because Create名称List builds
            // the grid rows in list order.
            名称Modify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("名称Modify.aspx").Redirect();
        }
        #endregion

        #region 名称Listバリデーション
        /// <summary>
        /// バリデーションチェック処理
        /// </summary>
        protected void vcst名称List_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            if (!名称種別List.Session名称種別VO.Has名称List)
            {
                // Only the failing case is set; otherwise args.IsValid keeps its default of true.
                args.IsValid = false;
            }
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
