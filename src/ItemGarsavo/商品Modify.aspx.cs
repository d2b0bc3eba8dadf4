/*
 * Implements the edit screen for one product record (商品), holding the record being edited in
 * session while the user moves to and from keyword, set and image sub-screens. On first load,
 * Page_Load fills 商品List.Session商品VO from the database, or reuses it when it is already set.
 * SetUpPage then fills the dropdowns, and SetUpData copies the VO into the controls. Every button
 * that leaves the page calls CreateVO first, so that unsaved input is written back into the same
 * session VO. Save and delete write that VO through 商品Logic.修正. Save, delete and back all clear
 * the session VO so that the next visit reloads from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
    /// <summary>顧客コンソール商品の修正画面</summary>
    public partial class 商品Modify : BasePage
    {
        /// <summary>
        /// Session key qualified with the page's full type name, giving
        /// "Fenroto.Logistics.Customer.Web.ItemGarsavo.商品Modify:商品ID", so it cannot collide with an
        /// identically named key on another page.
        /// </summary>
        private static readonly string SessionKey_商品ID = string.Format("{0}:商品ID", typeof(商品Modify).FullName);

        /// <summary>
        /// ID of the product being edited, stored in session so it survives redirects; it is set
        /// from outside this page and read by the load, reset, delete, save and JAN-check paths.
        /// </summary>
        public static string Session商品ID
        {
            get { return (string)HttpContext.Current.Session[SessionKey_商品ID]; }
            set { HttpContext.Current.Session[SessionKey_商品ID] = value; }
        }

        /// <summary>
        /// Does its work only on the first GET. On postbacks the controls keep their state through
        /// view state, and the click handlers act on that state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip reloading and rebinding entirely, so edits the user has typed are not
            // overwritten; only scroll restoration is turned on.
            if (this.IsPostBack == true)
            {
                this.MaintainScrollPositionOnPostBack = true;
                return;
            }

            // A non-null session VO means the user is returning from a sub-screen with edits
            // already captured by CreateVO, so it is reused instead of reread; only a null VO
            // triggers the database reads below.
            if (商品List.Session商品VO == null)
            {
                // Reads the main product row by Session商品ID. The related single rows and lists are
                // then attached onto this same object, so it must be assigned to the session
                // before those lines run.
                Logistics.Customer.Common.Logic.商品Logic 商品Logic = new Logistics.Customer.Common.Logic.商品Logic(BasePage.SessionLoginUser);
                商品List.Session商品VO = 商品Logic.Get商品LVO(Session商品ID, false, null);
                //商品関連はOuterJoinできないので取得する
                商品List.Session商品VO.商品JASC = new 商品JASCLogic(BasePage.SessionLoginUser).Get商品JASCLVO(Session商品ID, true);
                商品List.Session商品VO.商品単価 = new 商品単価Logic(BasePage.SessionLoginUser).Get商品単価LVO(Session商品ID, true);
                商品List.Session商品VO.商品発注点 = new 商品発注点Logic(BasePage.SessionLoginUser).Get商品発注点LVO(Session商品ID, true);
                // The keyword join is requested so each 関連商品キーワードVO carries its 商品キーワード.
                // Create関連商品キーワードList reads 商品キーワード.商品キーワード名 from it.
                商品List.Session商品VO.関連商品キーワードList = new 関連商品キーワードLogic(BasePage.SessionLoginUser).Get関連商品キーワードLVOListBy商品ID(Session商品ID, null, true, delegate(関連商品キーワードDAO 関連商品キーワードDAO)
                {
                    関連商品キーワードDAO.Join商品キーワード();
                }).ToList<関連商品キーワードVO>();
                商品List.Session商品VO.商品セットList = new 商品セットLogic(BasePage.SessionLoginUser).Get商品セットLVOListBy商品ID(Session商品ID, null, true, delegate(商品セットDAO 商品セットDAO)
                {
                    商品セットDAO.Join構成商品();
                }).ToList<商品セットVO>();
                // Setting Getファイル大 on the DAO before the query makes the image rows include the
                // large-file data for this screen.
                商品List.Session商品VO.商品画像List = new 商品画像Logic(BasePage.SessionLoginUser).Get商品画像LVOListBy商品ID(Session商品ID, null, true, delegate(商品画像DAO 商品画像DAO)
                {
                    商品画像DAO.Getファイル大 = true;
                }).ToList<商品画像VO>();

            }


            // SetUpPage must run before SetUpData because the supplier and category dropdowns need
            // their items bound before SetUpData assigns their SelectedValue.
            SetUpPage();
            SetUpData(商品List.Session商品VO);

        }

        /// <summary>
        /// 在庫管理の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void crl商品_在庫管理_SelectedIndexChanged(object sender, EventArgs e)
        {

            // When stock management is "する", the dependent options are re-enabled but keep
            // whatever value they had. Any other value forces each dependent option to "しない" and
            // disables it, so a product without stock management cannot keep lot, expiry, state,
            // serial, label, reorder-point or set settings.
            if (this.crl商品_在庫管理.SelectedValue == "する")
            {
                this.crl商品_ロット管理.Enabled = true;
                this.crl商品_有効期限管理.Enabled = true;
                this.crl商品_状態管理.Enabled = true;
                this.crl商品_シリアル管理.Enabled = true;
                this.crl商品_ラベル出力.Enabled = true;
                this.crl商品_セット管理.Enabled = true;
                this.crl商品_発注点管理.Enabled = true;
            }
            else
            {

                // Forcing 発注点管理 and セット管理 to "しない" here also hides their panels on this same
                // request, because the PreRender handlers below read these values after the change
                // event.
                this.crl商品_ロット管理.SelectedValue = "しない";
                this.crl商品_ロット管理.Enabled = false;
                this.crl商品_有効期限管理.SelectedValue = "しない";
                this.crl商品_有効期限管理.Enabled = false;
                this.crl商品_状態管理.SelectedValue = "しない";
                this.crl商品_状態管理.Enabled = false;
                this.crl商品_シリアル管理.SelectedValue = "しない";
                this.crl商品_シリアル管理.Enabled = false;
                this.crl商品_ラベル出力.SelectedValue = "しない";
                this.crl商品_ラベル出力.Enabled = false;
                this.crl商品_発注点管理.SelectedValue = "しない";
                this.crl商品_発注点管理.Enabled = false;
                this.crl商品_セット管理.SelectedValue = "しない";
                this.crl商品_セット管理.Enabled = false;
            }
        }

        /// <summary>
        /// 関連商品キーワード登録クリック
        /// </summary>
        protected void clbtn関連商品キーワード登録_Click(object sender, EventArgs e)
        {
            // Page validators must pass before the form is copied into the session VO; on failure
            // the page simply redisplays with the validator messages.
            if (IsValid == false)
            {
                return;
            }

            // Writes the current form values into the session VO so they are restored by Page_Load
            // when the sub-screen redirects back, since that path reuses the non-null VO.
            this.CreateVO();

            //関連商品キーワード登録画面へ遷移
            関連商品キーワードRegister.SessionReturnPath = "商品Modify.aspx";
            // The return path set just above tells the registration screen where to send the user
            // afterwards; this page then leaves via PageTransfer.
            var pageTransfer = new PageTransfer("関連商品キーワードRegister.aspx");
            pageTransfer.Redirect();
        }
        /// <summary>
        /// 商品セット登録クリック
        /// </summary>
        protected void clbtn商品セット登録_Click(object sender, EventArgs e)
        {
            if (IsValid == false)
            {
                return;
            }

            // Same capture-then-redirect sequence as the keyword button: unsaved input is parked
            // in the session VO before leaving for set registration.
            this.CreateVO();

            //商品セット登録画面へ遷移
            商品セットRegister.SessionReturnPath = "商品Modify.aspx";
            // The set registration screen returns to 商品Modify.aspx through the return path stored
            // in its session property.
            var pageTransfer = new PageTransfer("商品セットRegister.aspx");
            pageTransfer.Redirect();
        }
        /// <summary>
        /// 商品画像登録クリック
        /// </summary>
        protected void clbtn商品画像登録_Click(object sender, EventArgs e)
        {
            if (IsValid == false)
            {
                return;
            }

            // Captures the form into the session VO so image registration does not lose unsaved
            // edits.
            this.CreateVO();

            //商品画像登録画面へ遷移
            商品画像Register.SessionReturnPath = "商品Modify.aspx";
            // Leaves for image registration; on return, Page_Load finds the session VO non-null
            // and rebinds it, so the edits reappear.
            var pageTransfer = new PageTransfer("商品画像Register.aspx");
            pageTransfer.Redirect();
        }
        /// <summary>
        /// 「修正」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // Validation failure shows a general error through MessageAjax instead of saving, and
            // leaves the session VO untouched.
            if (IsValid == false)
            {
                MessageAjax.SetError("エラーがあります");
                // Turning scroll restoration off means the response is not returned to the
                // previous scroll position after the error.
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }
            try
            {
                // CheckJANコード throws a UserException when another product already uses the JAN
                // code. Catching Exception here shows any failure's message and stops before the
                // update.
                this.CheckJANコード(this.CreateVO());
            }
            catch (Exception ex)
            {
                MessageAjax.SetError(ex.Message);
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }
            try
            {
                // CreateVO returns the session VO itself, updated in place, so calling it again
                // here passes the same object the JAN check just inspected. Session商品ID selects
                // which row 修正 updates.
                new 商品Logic(BasePage.SessionLoginUser).修正(this.CreateVO(), Session商品ID);
            }
            catch (UserException ue)
            {
                MessageAjax.SetError(ue.Message);
                return;
            }

            MessageAjax.SetInfo("修正しました。");
            // After a successful save, the cached VO is dropped so the list page, and any later
            // visit to this screen, read fresh data instead of the edited copy.
            商品List.Session商品VO = null;
            PageTransfer pageTransfer = new PageTransfer("商品List.aspx");
            pageTransfer.Redirect();
        }
        /// <summary>
        /// 「リセット」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Discards all unsaved edits, including changes made on sub-screens, by rereading
            // everything from the database and rebinding the form and all three grids.
            商品Logic 商品Logic = new 商品Logic(BasePage.SessionLoginUser);
            // Unlike the first-load path, the main read here left-outer-joins the price,
            // reorder-point and JASC rows into one query, so they arrive already attached to the
            // VO that SetUpData reads.
            商品Logic.Join j = delegate(商品DAO 商品DAO)
            {
                商品DAO.LeftOuterJoin商品単価();
                商品DAO.LeftOuterJoin商品発注点();
                商品DAO.LeftOuterJoin商品JASC();
            };
            // Uses the ID held in the current session VO rather than Session商品ID for the main
            // read; the related lists below are keyed by Session商品ID.
            商品List.Session商品VO = 商品Logic.Get商品LVO(商品List.Session商品VO.商品ID, true, j);
            // Rebinding happens before the lists are reloaded because SetUpData reads only the
            // main row and its joined single rows; the grids are rebuilt separately afterwards.
            this.SetUpData(商品List.Session商品VO);
            // Each list is reloaded into the session VO and then its grid is rebuilt. Reset is a
            // postback, so the grids' Load handlers would not rebind them.
            商品List.Session商品VO.関連商品キーワードList = new 関連商品キーワードLogic(BasePage.SessionLoginUser).Get関連商品キーワードLVOListBy商品ID(Session商品ID, null, true, delegate(関連商品キーワードDAO 関連商品キーワードDAO)
            {
                関連商品キーワードDAO.Join商品キーワード();
            }).ToList<関連商品キーワードVO>();
            // Rebuilds the keyword grid and its count label from the list just reloaded.
            this.Create関連商品キーワードList();
            商品List.Session商品VO.商品セットList = new 商品セットLogic(BasePage.SessionLoginUser).Get商品セットLVOListBy商品ID(Session商品ID, null, true, delegate(商品セットDAO 商品セットDAO)
            {
                商品セットDAO.Join構成商品();
            }).ToList<商品セットVO>();
            // Rebuilds the set grid from the reloaded set list.
            this.Create商品セットList();
            商品List.Session商品VO.商品画像List = new 商品画像Logic(BasePage.SessionLoginUser).Get商品画像LVOListBy商品ID(Session商品ID, null, true, delegate(商品画像DAO 商品画像DAO)
            {
                商品画像DAO.Getファイル大 = true;
            }).ToList<商品画像VO>();
            // Rebuilds the image grid from the reloaded image list.
            this.Create商品画像List();
        }


        /// <summary>
        /// Deletes by hiding rather than removing: Create_GarsavoVO sets 表示 to "0" on the session
        /// VO, and 修正 writes it like a normal save. There is no IsValid or JAN check on this path,
        /// and a UserException shows its message and keeps the user on the page.
        /// </summary>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            try
            {
                //テーブルの削除を行わずに表示を「0」にして更新する
                new 商品Logic(BasePage.SessionLoginUser).修正(this.Create_GarsavoVO(), Session商品ID);
            }
            catch (UserException ue)
            {
                MessageAjax.SetError(ue.Message);
                return;
            }

            // The success path matches the save button: show a message, drop the cached VO, and
            // return to the list.
            MessageAjax.SetInfo("削除しました。");
            商品List.Session商品VO = null;
            PageTransfer pageTransfer = new PageTransfer("商品List.aspx");
            pageTransfer.Redirect();
        }
        /// <summary>
        /// 「戻る」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Clearing the session VO abandons all unsaved edits; the next visit to this screen
            // reloads from the database.
            商品List.Session商品VO = null;
            var pageTransfer = new PageTransfer("商品List.aspx");
            pageTransfer.Redirect();
        }

        #region SetUpPage
        /// <summary>
        /// 画面をセットアップする。
        /// </summary>
        private void SetUpPage()
        {
            // Both dropdowns are filled on every first load, before any value is selected into
            // them.
            this.SetUpPage_ddl商品_カテゴリ();

            this.SetUpPage_ddl商品_仕入先();

            // Users whose 区分 is "顧客ユーザ" get a read-only screen: the save, reset and delete buttons
            // are hidden. Sub-screen navigation and the back button stay available.
            if (BasePage.SessionLoginUser.ユーザ区分 == "顧客ユーザ")
            {
                this.clbtn修正.Visible = false;
                this.clbtnリセット.Visible = false;
                this.clbtn削除.Visible = false;
            }
        }

        private void SetUpPage_ddl商品_カテゴリ()
        {
            カテゴリLogic カテゴリLogic = new カテゴリLogic(BasePage.SessionLoginUser);

            List<カテゴリLVO> カテゴリLVOList;
            {
                // Categories are listed in ascending 表示順 order, not by name.
                var sortInfo = new SortInfo("カテゴリ.表示順", SortOrderType.Asc);
                カテゴリLVOList = カテゴリLogic.GetカテゴリLVOList(null,
                    sortInfo, null, 0, true);
            }

            // With no categories at all, the whole category placeholder is hidden instead of
            // showing an empty dropdown.
            if (カテゴリLVOList.Count == 0)
            {
                this.plh商品_カテゴリID.Visible = false;
            }
            else
            {
                this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
                this.ddl商品_カテゴリID.DataValueField = "カテゴリID";

                this.ddl商品_カテゴリID.DataSource = カテゴリLVOList;
                this.ddl商品_カテゴリID.DataBind();

                // The blank item is inserted after DataBind, because binding rebuilds the item
                // list. Index 0 gives a "no category" choice whose value is an empty string.
                this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());
            }
        }

        private void SetUpPage_ddl商品_仕入先()
        {
            仕入先Logic 仕入先Logic = new 仕入先Logic(BasePage.SessionLoginUser);

            List<仕入先LVO> 仕入先LVOList;
            {
                // Suppliers are listed alphabetically by 仕入先名.
                var sortInfo = new SortInfo("仕入先.仕入先名", SortOrderType.Asc);
                仕入先LVOList = 仕入先Logic.Get仕入先LVOList(null,
                    sortInfo, null, 0, true);
            }

            // With no suppliers, the supplier placeholder is hidden, mirroring the category
            // dropdown.
            if (仕入先LVOList.Count == 0)
            {
                this.plh商品_仕入先ID.Visible = false;
            }
            else
            {
                this.ddl商品_仕入先ID.DataTextField = "仕入先名";
                this.ddl商品_仕入先ID.DataValueField = "仕入先ID";

                this.ddl商品_仕入先ID.DataSource = 仕入先LVOList;
                this.ddl商品_仕入先ID.DataBind();

                // Adds an empty first entry after binding so a product can have no supplier
                // selected.
                this.ddl商品_仕入先ID.Items.Insert(0, new ListItem());
            }
        }
        #endregion

        #region SetUpData
        /// <summary>
        /// Copies one product VO, including its 商品単価, 商品発注点 and 商品JASC sub-objects, into the form
        /// controls. Callers must ensure those sub-objects are present, because each is
        /// dereferenced directly.
        /// </summary>
        private void SetUpData(商品VO 商品VO)
        {
            this.lbl商品_商品ID.Text = 商品VO.商品ID;
            this.crl商品_表示.SelectedValue = 商品VO.表示;
            // Update time is display-only and formatted as year/month/day with 24-hour hours and
            // minutes.
            this.lbl商品_更新日.Text = 商品VO.更新日.ToString("yyyy/MM/dd HH:mm");
            this.txt商品_商品コード.Text = 商品VO.商品コード;
            this.txt商品_商品名.Text = 商品VO.商品名;
            this.txt商品_商品名カナ.Text = 商品VO.商品名カナ;
            // Selecting a supplier or category relies on the dropdown having been bound by
            // SetUpPage; the reset path relies on the items kept from the first load.
            this.ddl商品_仕入先ID.SelectedValue = 商品VO.仕入先ID;
            this.txt商品_型番.Text = 商品VO.型番;
            this.txt商品_JANコード.Text = 商品VO.JANコード;
            this.ddl商品_カテゴリID.SelectedValue = 商品VO.カテゴリID;
            this.txt商品_色.Text = 商品VO.色;
            this.txt商品_サイズ.Text = 商品VO.サイズ;
            this.crl商品_割れ物.SelectedValue = 商品VO.割れ物;
            this.crl商品_在庫管理.SelectedValue = 商品VO.在庫管理;
            this.crl商品_ロット管理.SelectedValue = 商品VO.ロット管理;
            this.crl商品_有効期限管理.SelectedValue = 商品VO.有効期限管理;
            this.crl商品_状態管理.SelectedValue = 商品VO.状態管理;
            this.crl商品_シリアル管理.SelectedValue = 商品VO.シリアル管理;
            this.crl商品_ラベル出力.SelectedValue = 商品VO.ラベル出力;
            this.crl商品_ピッキングリスト印字.SelectedValue = 商品VO.ピッキングリスト印字;
            this.crl商品_納品書印字.SelectedValue = 商品VO.納品書印字;
            this.txa商品_備考.Text = 商品VO.備考;
            this.cdl商品_入庫単位.SelectedValue = 商品VO.入庫単位;
            // Numeric fields are shown through ToString, so a zero count displays as "0" rather
            // than blank.
            this.txt商品_入数.Text = 商品VO.入数.ToString();
            this.cdl商品_出荷単位.SelectedValue = 商品VO.出荷単位;
            this.txt商品_出荷単位数.Text = 商品VO.出荷単位数.ToString();
            this.crl商品_単価管理.SelectedValue = 商品VO.単価管理;
            this.crl商品_発注点管理.SelectedValue = 商品VO.発注点管理;
            this.crl商品_セット管理.SelectedValue = 商品VO.セット管理;
            // Price fields live on the 商品単価 sub-object, which the first load fetches separately
            // and the reset path gets through the outer join.
            this.txt商品単価_仕入単価.Text = 商品VO.商品単価.仕入単価.ToString();
            this.txt商品単価_販売単価.Text = 商品VO.商品単価.販売単価.ToString();
            this.cdl商品単価_税区分.SelectedValue = 商品VO.商品単価.税区分;
            this.txt商品単価_消費税.Text = 商品VO.商品単価.消費税.ToString();
            this.txt商品発注点_発注点.Text = 商品VO.商品発注点.発注点.ToString();
            this.txt商品発注点_発注数.Text = 商品VO.商品発注点.発注数.ToString();
            this.txt商品発注点_発注ロット.Text = 商品VO.商品発注点.発注ロット.ToString();
            this.cdl商品発注点_発注単位.SelectedValue = 商品VO.商品発注点.発注単位;
            // Every JASC field is rendered with ToString, including values that are already
            // strings, so each JASC value must be non-null here.
            this.txt商品_商品JASC_副題名.Text = 商品VO.商品JASC.副題名.ToString();
            this.txt商品_商品JASC_ファイル区分.Text = 商品VO.商品JASC.ファイル区分.ToString();
            this.txt商品_商品JASC_部課コード.Text = 商品VO.商品JASC.部課コード.ToString();
            this.txt商品_商品JASC_フィルム区分1.Text = 商品VO.商品JASC.フィルム区分1.ToString();
            this.txt商品_商品JASC_フィルム区分2.Text = 商品VO.商品JASC.フィルム区分2.ToString();
            this.txt商品_商品JASC_倉庫フィルム番号.Text = 商品VO.商品JASC.倉庫フィルム番号.ToString();
            this.txt商品_商品JASC_枝番.Text = 商品VO.商品JASC.枝番.ToString();
            this.txt商品_商品JASC_お客様フィルム番号1.Text = 商品VO.商品JASC.お客様フィルム番号1.ToString();
            this.txt商品_商品JASC_お客様フィルム番号2.Text = 商品VO.商品JASC.お客様フィルム番号2.ToString();
            this.txt商品_商品JASC_スポンサー番号.Text = 商品VO.商品JASC.スポンサー番号.ToString();
            this.txt商品_商品JASC_スポンサー名.Text = 商品VO.商品JASC.スポンサー名.ToString();
            this.txt商品_商品JASC_代理店番号.Text = 商品VO.商品JASC.代理店番号.ToString();
            this.txt商品_商品JASC_代理店名.Text = 商品VO.商品JASC.代理店名.ToString();
            this.txt商品_商品JASC_種別.Text = 商品VO.商品JASC.種別.ToString();
            this.txt商品_商品JASC_メディア.Text = 商品VO.商品JASC.メディア.ToString();
            this.txt商品_商品JASC_形状タイプ.Text = 商品VO.商品JASC.形状タイプ.ToString();
            // The three date-typed JASC values go to date controls via Value, while their text
            // counterparts go to separate text boxes.
            this.mdx商品_商品JASC_制作日日付型.Value = 商品VO.商品JASC.制作日日付型;
            this.txt商品_商品JASC_制作日.Text = 商品VO.商品JASC.制作日.ToString();
            this.mdx商品_商品JASC_廃棄予定日日付型.Value = 商品VO.商品JASC.廃棄予定日日付型;
            this.txt商品_商品JASC_廃棄予定日.Text = 商品VO.商品JASC.廃棄予定日.ToString();
            this.mdx商品_商品JASC_入庫日日付型.Value = 商品VO.商品JASC.入庫日日付型;
            this.txt商品_商品JASC_入庫日.Text = 商品VO.商品JASC.入庫日.ToString();
            this.txt商品_商品JASC_放送日.Text = 商品VO.商品JASC.放送日.ToString();
            this.txt商品_商品JASC_担当者名1.Text = 商品VO.商品JASC.担当者名1.ToString();
            this.txt商品_商品JASC_担当者名2.Text = 商品VO.商品JASC.担当者名2.ToString();
            this.txt商品_商品JASC_担当者.Text = 商品VO.商品JASC.担当者.ToString();
            this.txt商品_商品JASC_記入者.Text = 商品VO.商品JASC.記入者.ToString();
            this.txt商品_商品JASC_再利用.Text = 商品VO.商品JASC.再利用.ToString();
            this.txt商品_商品JASC_出所.Text = 商品VO.商品JASC.出所.ToString();
            this.txt商品_商品JASC_FLG1.Text = 商品VO.商品JASC.FLG1.ToString();
            this.txt商品_商品JASC_FLG2.Text = 商品VO.商品JASC.FLG2.ToString();
            this.txt商品_商品JASC_FLG3.Text = 商品VO.商品JASC.FLG3.ToString();
            this.txt商品_商品JASC_番号.Text = 商品VO.商品JASC.番号.ToString();
            this.txt商品_商品JASC_データ取込日.Text = 商品VO.商品JASC.データ取込日.ToString();
            this.txt商品_商品JASC_更新FLG.Text = 商品VO.商品JASC.更新FLG.ToString();
            this.txt商品_商品JASC_取込FLG.Text = 商品VO.商品JASC.取込FLG.ToString();
            this.txt商品_商品JASC_内部用備考.Text = 商品VO.商品JASC.内部用備考.ToString();
            // The JASC registration time is display-only and is not read back by CreateVO.
            this.lbl商品_商品JASC_登録日.Text = 商品VO.商品JASC.登録日.ToString("yyyy/MM/dd HH:mm");
            this.txt商品_商品JASC_テープ番号.Text = 商品VO.商品JASC.テープ番号.ToString();
        }
        #endregion

        /// <summary>
        /// Writes the form back into the existing session VO and returns that same instance rather
        /// than a copy. Fields without an input, such as 商品ID and the related lists, therefore keep
        /// their loaded values.
        /// </summary>
        private 商品VO CreateVO()
        {
            // Any caller that holds the session VO sees these changes immediately; this is what
            // lets sub-screens and the return trip share the edited state.
            商品VO vo = 商品List.Session商品VO;
            vo.表示 = GeneratorUtil.ToStringValue(this.crl商品_表示.SelectedValue);
            vo.商品コード = GeneratorUtil.ToStringValue(this.txt商品_商品コード.Text);
            vo.商品名 = GeneratorUtil.ToStringValue(this.txt商品_商品名.Text);
            vo.商品名カナ = GeneratorUtil.ToStringValue(this.txt商品_商品名カナ.Text);
            vo.仕入先ID = GeneratorUtil.ToStringValue(this.ddl商品_仕入先ID.SelectedValue);
            vo.型番 = GeneratorUtil.ToStringValue(this.txt商品_型番.Text);
            vo.JANコード = GeneratorUtil.ToStringValue(this.txt商品_JANコード.Text);
            vo.カテゴリID = GeneratorUtil.ToStringValue(this.ddl商品_カテゴリID.SelectedValue);
            vo.色 = GeneratorUtil.ToStringValue(this.txt商品_色.Text);
            vo.サイズ = GeneratorUtil.ToStringValue(this.txt商品_サイズ.Text);
            vo.割れ物 = GeneratorUtil.ToStringValue(this.crl商品_割れ物.SelectedValue);
            vo.在庫管理 = GeneratorUtil.ToStringValue(this.crl商品_在庫管理.SelectedValue);
            vo.ロット管理 = GeneratorUtil.ToStringValue(this.crl商品_ロット管理.SelectedValue);
            vo.有効期限管理 = GeneratorUtil.ToStringValue(this.crl商品_有効期限管理.SelectedValue);
            vo.状態管理 = GeneratorUtil.ToStringValue(this.crl商品_状態管理.SelectedValue);
            vo.シリアル管理 = GeneratorUtil.ToStringValue(this.crl商品_シリアル管理.SelectedValue);
            vo.ラベル出力 = GeneratorUtil.ToStringValue(this.crl商品_ラベル出力.SelectedValue);
            vo.ピッキングリスト印字 = GeneratorUtil.ToStringValue(this.crl商品_ピッキングリスト印字.SelectedValue);
            vo.納品書印字 = GeneratorUtil.ToStringValue(this.crl商品_納品書印字.SelectedValue);
            vo.備考 = GeneratorUtil.ToStringValue(this.txa商品_備考.Text);
            vo.入庫単位 = GeneratorUtil.ToStringValue(this.cdl商品_入庫単位.SelectedValue);
            // Numeric text boxes are converted with ToIntValue, while codes and free text go
            // through ToStringValue.
            vo.入数 = GeneratorUtil.ToIntValue(this.txt商品_入数.Text.ToString());
            vo.出荷単位 = GeneratorUtil.ToStringValue(this.cdl商品_出荷単位.SelectedValue);
            vo.出荷単位数 = GeneratorUtil.ToIntValue(this.txt商品_出荷単位数.Text.ToString());
            vo.単価管理 = GeneratorUtil.ToStringValue(this.crl商品_単価管理.SelectedValue);
            vo.発注点管理 = GeneratorUtil.ToStringValue(this.crl商品_発注点管理.SelectedValue);
            vo.セット管理 = GeneratorUtil.ToStringValue(this.crl商品_セット管理.SelectedValue);
            vo.商品単価.仕入単価 = GeneratorUtil.ToIntValue(this.txt商品単価_仕入単価.Text.ToString());
            vo.商品単価.販売単価 = GeneratorUtil.ToIntValue(this.txt商品単価_販売単価.Text.ToString());
            vo.商品単価.税区分 = GeneratorUtil.ToStringValue(this.cdl商品単価_税区分.SelectedValue);
            vo.商品単価.消費税 = GeneratorUtil.ToIntValue(this.txt商品単価_消費税.Text.ToString());
            vo.商品発注点.発注点 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注点.Text.ToString());
            vo.商品発注点.発注数 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注数.Text.ToString());
            vo.商品発注点.発注ロット = GeneratorUtil.ToIntValue(this.txt商品発注点_発注ロット.Text.ToString());
            vo.商品発注点.発注単位 = GeneratorUtil.ToStringValue(this.cdl商品発注点_発注単位.SelectedValue);
            vo.商品JASC.副題名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_副題名.Text.ToString());
            vo.商品JASC.ファイル区分 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_ファイル区分.Text.ToString());
            vo.商品JASC.部課コード = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_部課コード.Text.ToString());
            vo.商品JASC.フィルム区分1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_フィルム区分1.Text.ToString());
            vo.商品JASC.フィルム区分2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_フィルム区分2.Text.ToString());
            vo.商品JASC.倉庫フィルム番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_倉庫フィルム番号.Text.ToString());
            vo.商品JASC.枝番 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_枝番.Text.ToString());
            vo.商品JASC.お客様フィルム番号1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_お客様フィルム番号1.Text.ToString());
            vo.商品JASC.お客様フィルム番号2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_お客様フィルム番号2.Text.ToString());
            vo.商品JASC.スポンサー番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_スポンサー番号.Text.ToString());
            vo.商品JASC.スポンサー名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_スポンサー名.Text.ToString());
            vo.商品JASC.代理店番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_代理店番号.Text.ToString());
            vo.商品JASC.代理店名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_代理店名.Text.ToString());
            vo.商品JASC.種別 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_種別.Text.ToString());
            vo.商品JASC.メディア = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_メディア.Text.ToString());
            vo.商品JASC.形状タイプ = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_形状タイプ.Text.ToString());
            // Date controls are read through Value.ToString and converted with ToDateTimeValue
            // into the date-typed JASC fields.
            vo.商品JASC.制作日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_制作日日付型.Value.ToString());
            vo.商品JASC.制作日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_制作日.Text.ToString());
            vo.商品JASC.廃棄予定日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_廃棄予定日日付型.Value.ToString());
            vo.商品JASC.廃棄予定日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_廃棄予定日.Text.ToString());
            vo.商品JASC.入庫日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_入庫日日付型.Value.ToString());
            vo.商品JASC.入庫日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_入庫日.Text.ToString());
            vo.商品JASC.放送日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_放送日.Text.ToString());
            vo.商品JASC.担当者名1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者名1.Text.ToString());
            vo.商品JASC.担当者名2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者名2.Text.ToString());
            vo.商品JASC.担当者 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者.Text.ToString());
            vo.商品JASC.記入者 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_記入者.Text.ToString());
            vo.商品JASC.再利用 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_再利用.Text.ToString());
            vo.商品JASC.出所 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_出所.Text.ToString());
            vo.商品JASC.FLG1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG1.Text.ToString());
            vo.商品JASC.FLG2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG2.Text.ToString());
            vo.商品JASC.FLG3 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG3.Text.ToString());
            vo.商品JASC.番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_番号.Text.ToString());
            vo.商品JASC.データ取込日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_データ取込日.Text.ToString());
            vo.商品JASC.更新FLG = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_更新FLG.Text.ToString());
            vo.商品JASC.取込FLG = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_取込FLG.Text.ToString());
            vo.商品JASC.内部用備考 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_内部用備考.Text.ToString());
            vo.商品JASC.テープ番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_テープ番号.Text.ToString());
            // Returns the same object stored in 商品List.Session商品VO.
            return vo;
        }


        /// <summary>
        /// Builds the VO for the delete button. It copies the same form fields as CreateVO, but
        /// forces 表示 to "0" instead of reading the display selector. It also mutates and returns
        /// the shared session VO.
        /// </summary>
        private 商品VO Create_GarsavoVO()
        {
            商品VO vo = 商品List.Session商品VO;
            // The hard-coded "0" overrides whatever the display radio shows, so the stored row
            // becomes hidden when 修正 writes it.
            vo.表示 = "0";
            vo.商品コード = GeneratorUtil.ToStringValue(this.txt商品_商品コード.Text);
            vo.商品名 = GeneratorUtil.ToStringValue(this.txt商品_商品名.Text);
            vo.商品名カナ = GeneratorUtil.ToStringValue(this.txt商品_商品名カナ.Text);
            vo.仕入先ID = GeneratorUtil.ToStringValue(this.ddl商品_仕入先ID.SelectedValue);
            vo.型番 = GeneratorUtil.ToStringValue(this.txt商品_型番.Text);
            vo.JANコード = GeneratorUtil.ToStringValue(this.txt商品_JANコード.Text);
            vo.カテゴリID = GeneratorUtil.ToStringValue(this.ddl商品_カテゴリID.SelectedValue);
            vo.色 = GeneratorUtil.ToStringValue(this.txt商品_色.Text);
            vo.サイズ = GeneratorUtil.ToStringValue(this.txt商品_サイズ.Text);
            vo.割れ物 = GeneratorUtil.ToStringValue(this.crl商品_割れ物.SelectedValue);
            vo.在庫管理 = GeneratorUtil.ToStringValue(this.crl商品_在庫管理.SelectedValue);
            vo.ロット管理 = GeneratorUtil.ToStringValue(this.crl商品_ロット管理.SelectedValue);
            vo.有効期限管理 = GeneratorUtil.ToStringValue(this.crl商品_有効期限管理.SelectedValue);
            vo.状態管理 = GeneratorUtil.ToStringValue(this.crl商品_状態管理.SelectedValue);
            vo.シリアル管理 = GeneratorUtil.ToStringValue(this.crl商品_シリアル管理.SelectedValue);
            vo.ラベル出力 = GeneratorUtil.ToStringValue(this.crl商品_ラベル出力.SelectedValue);
            vo.ピッキングリスト印字 = GeneratorUtil.ToStringValue(this.crl商品_ピッキングリスト印字.SelectedValue);
            vo.納品書印字 = GeneratorUtil.ToStringValue(this.crl商品_納品書印字.SelectedValue);
            vo.備考 = GeneratorUtil.ToStringValue(this.txa商品_備考.Text);
            vo.入庫単位 = GeneratorUtil.ToStringValue(this.cdl商品_入庫単位.SelectedValue);
            vo.入数 = GeneratorUtil.ToIntValue(this.txt商品_入数.Text.ToString());
            vo.出荷単位 = GeneratorUtil.ToStringValue(this.cdl商品_出荷単位.SelectedValue);
            vo.出荷単位数 = GeneratorUtil.ToIntValue(this.txt商品_出荷単位数.Text.ToString());
            vo.単価管理 = GeneratorUtil.ToStringValue(this.crl商品_単価管理.SelectedValue);
            vo.発注点管理 = GeneratorUtil.ToStringValue(this.crl商品_発注点管理.SelectedValue);
            vo.セット管理 = GeneratorUtil.ToStringValue(this.crl商品_セット管理.SelectedValue);
            vo.商品単価.仕入単価 = GeneratorUtil.ToIntValue(this.txt商品単価_仕入単価.Text.ToString());
            vo.商品単価.販売単価 = GeneratorUtil.ToIntValue(this.txt商品単価_販売単価.Text.ToString());
            vo.商品単価.税区分 = GeneratorUtil.ToStringValue(this.cdl商品単価_税区分.SelectedValue);
            vo.商品単価.消費税 = GeneratorUtil.ToIntValue(this.txt商品単価_消費税.Text.ToString());
            vo.商品発注点.発注点 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注点.Text.ToString());
            vo.商品発注点.発注数 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注数.Text.ToString());
            vo.商品発注点.発注ロット = GeneratorUtil.ToIntValue(this.txt商品発注点_発注ロット.Text.ToString());
            vo.商品発注点.発注単位 = GeneratorUtil.ToStringValue(this.cdl商品発注点_発注単位.SelectedValue);
            vo.商品JASC.副題名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_副題名.Text.ToString());
            vo.商品JASC.ファイル区分 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_ファイル区分.Text.ToString());
            vo.商品JASC.部課コード = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_部課コード.Text.ToString());
            vo.商品JASC.フィルム区分1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_フィルム区分1.Text.ToString());
            vo.商品JASC.フィルム区分2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_フィルム区分2.Text.ToString());
            vo.商品JASC.倉庫フィルム番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_倉庫フィルム番号.Text.ToString());
            vo.商品JASC.枝番 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_枝番.Text.ToString());
            vo.商品JASC.お客様フィルム番号1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_お客様フィルム番号1.Text.ToString());
            vo.商品JASC.お客様フィルム番号2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_お客様フィルム番号2.Text.ToString());
            vo.商品JASC.スポンサー番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_スポンサー番号.Text.ToString());
            vo.商品JASC.スポンサー名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_スポンサー名.Text.ToString());
            vo.商品JASC.代理店番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_代理店番号.Text.ToString());
            vo.商品JASC.代理店名 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_代理店名.Text.ToString());
            vo.商品JASC.種別 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_種別.Text.ToString());
            vo.商品JASC.メディア = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_メディア.Text.ToString());
            vo.商品JASC.形状タイプ = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_形状タイプ.Text.ToString());
            vo.商品JASC.制作日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_制作日日付型.Value.ToString());
            vo.商品JASC.制作日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_制作日.Text.ToString());
            vo.商品JASC.廃棄予定日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_廃棄予定日日付型.Value.ToString());
            vo.商品JASC.廃棄予定日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_廃棄予定日.Text.ToString());
            vo.商品JASC.入庫日日付型 = GeneratorUtil.ToDateTimeValue(this.mdx商品_商品JASC_入庫日日付型.Value.ToString());
            vo.商品JASC.入庫日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_入庫日.Text.ToString());
            vo.商品JASC.放送日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_放送日.Text.ToString());
            vo.商品JASC.担当者名1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者名1.Text.ToString());
            vo.商品JASC.担当者名2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者名2.Text.ToString());
            vo.商品JASC.担当者 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_担当者.Text.ToString());
            vo.商品JASC.記入者 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_記入者.Text.ToString());
            vo.商品JASC.再利用 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_再利用.Text.ToString());
            vo.商品JASC.出所 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_出所.Text.ToString());
            vo.商品JASC.FLG1 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG1.Text.ToString());
            vo.商品JASC.FLG2 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG2.Text.ToString());
            vo.商品JASC.FLG3 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_FLG3.Text.ToString());
            vo.商品JASC.番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_番号.Text.ToString());
            vo.商品JASC.データ取込日 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_データ取込日.Text.ToString());
            vo.商品JASC.更新FLG = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_更新FLG.Text.ToString());
            vo.商品JASC.取込FLG = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_取込FLG.Text.ToString());
            vo.商品JASC.内部用備考 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_内部用備考.Text.ToString());
            vo.商品JASC.テープ番号 = GeneratorUtil.ToStringValue(this.txt商品_商品JASC_テープ番号.Text.ToString());
            return vo;
        }

        #region プリライドする

        #region 関連商品キーワードの処理
        /// <summary>
        /// 関連商品キーワードの画面追加されるときのイベント・ハンドラです。
        /// </summary>
        protected void dgd関連商品キーワードList_Load(object sender, EventArgs e)
        {
            // Builds the keyword grid only on the first GET; on postbacks the grid keeps its rows
            // from view state, and the reset button rebuilds it explicitly.
            if (this.IsPostBack == true)
            {
                return;
            }
            this.Create関連商品キーワードList();
        }

        /// <summary>
        /// Flat row object for the keyword grid. Each instance holds the keyword ID and the name
        /// taken from the joined 商品キーワード.
        /// </summary>
        private class 関連商品キーワードData
        {
            private string 商品キーワードID;
            /// <summary>関連商品キーワード.商品キーワードID</summary>
            public string 関連商品キーワード_商品キーワードID
            {
                get
                {
                    return this.商品キーワードID;
                }
                set
                {
                    this.商品キーワードID = value;
                }
            }

            private string 商品キーワード名;
            /// <summary>関連商品キーワード.関連商品キーワード_商品キーワード.商品キーワード名</summary>
            public string 関連商品キーワード_商品キーワード_商品キーワード名
            {
                get
                {
                    return this.商品キーワード名;
                }
                set
                {
                    this.商品キーワード名 = value;
                }
            }
        }


        /// <summary>関連商品キーワードのリストを作成する</summary>
        private void Create関連商品キーワードList()
        {

            // A missing keyword list is replaced with an empty list stored back on the session VO,
            // so the count label shows "0" and later screens find a list to work with.
            if (商品List.Session商品VO.Has関連商品キーワードList == false)
            {
                商品List.Session商品VO.関連商品キーワードList = new List<関連商品キーワードVO>();
            }

            // The grid and this list share the same order, so a grid row's ItemIndex is also the
            // index of its VO in this list.
            List<関連商品キーワードVO> list = 商品List.Session商品VO.関連商品キーワードList;
            //１行目のを件数表示するためのコード
            this.lbl関連商品キーワードAllCount.Text = list.Count.ToString();
            List<関連商品キーワードData> dataList = new List<関連商品キーワードData>();


            {
                // One grid row per VO, in list order; an empty list binds an empty grid.
                for (int i = 0; i < list.Count; i++)
                {
                    関連商品キーワードVO item = list[i];

                    関連商品キーワードData data = new 関連商品キーワードData();

                    data.関連商品キーワード_商品キーワードID = item.商品キーワードID;
                    // Relies on the joined 商品キーワード being loaded; the load and reset paths both
                    // request that join.
                    data.関連商品キーワード_商品キーワード_商品キーワード名 = item.商品キーワード.商品キーワード名;

                    dataList.Add(data);
                }
            }

            // Binding a fresh List replaces any previous rows in the grid.
            this.dgd関連商品キーワードList.DataSource = dataList;
            this.dgd関連商品キーワードList.DataBind();
        }


        /// <summary>
        /// 関連商品キーワードのリスト行をクリックした際のイベントです。
        /// </summary>
        protected void dgd関連商品キーワードList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header and footer items report ItemIndex -1 and are ignored, so only data rows lead
            // to the edit screen.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            // Saves unsaved form input into the session VO before leaving, as the registration
            // buttons do.
            this.CreateVO();

            //関連商品キーワード修正画面へ遷移する。
            関連商品キーワードModify.SessionReturnPath = "商品Modify.aspx";
            // Passes the clicked row's position, which matches the VO's index in 関連商品キーワードList
            // because the grid was built in list order.
            関連商品キーワードModify.SessionItemIndex = e.Item.ItemIndex;
            var pageTransfer = new PageTransfer("関連商品キーワードModify.aspx");
            pageTransfer.Redirect();
        }
        #endregion

        #region 商品セットの処理
        /// <summary>
        /// 商品セットの画面追加されるときのイベント・ハンドラです。
        /// </summary>
        protected void dgd商品セットList_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack == true)
            {
                return;
            }
            this.Create商品セットList();
        }

        /// <summary>
        /// Flat row object for the set grid, holding the product ID, component product ID and
        /// quantity as text.
        /// </summary>
        private class 商品セットData
        {
            private string 商品ID;
            /// <summary>商品セット.商品ID</summary>
            public string 商品セット_商品ID
            {
                get
                {
                    return this.商品ID;
                }
                set
                {
                    this.商品ID = value;
                }
            }

            private string 構成商品ID;
            /// <summary>商品セット.構成商品ID</summary>
            public string 商品セット_構成商品ID
            {
                get
                {
                    return this.構成商品ID;
                }
                set
                {
                    this.構成商品ID = value;
                }
            }

            private string 数量;
            /// <summary>商品セット.数量</summary>
            public string 商品セット_数量
            {
                get
                {
                    return this.数量;
                }
                set
                {
                    this.数量 = value;
                }
            }
        }


        /// <summary>商品セットのリストを作成する</summary>
        private void Create商品セットList()
        {

            // Substitutes an empty set list when none is loaded, so the count label and grid show
            // zero rows.
            if (商品List.Session商品VO.Has商品セットList == false)
            {
                商品List.Session商品VO.商品セットList = new List<商品セットVO>();
            }

            List<商品セットVO> list = 商品List.Session商品VO.商品セットList;
            //１行目のを件数表示するためのコード
            this.lbl商品セットAllCount.Text = list.Count.ToString();
            List<商品セットData> dataList = new List<商品セットData>();


            {
                for (int i = 0; i < list.Count; i++)
                {
                    商品セットVO item = list[i];

                    商品セットData data = new 商品セットData();

                    data.商品セット_商品ID = item.商品ID;
                    data.商品セット_構成商品ID = item.構成商品ID;
                    // Quantity is converted to text for display; for a 数量 of 3 the cell shows "3".
                    data.商品セット_数量 = item.数量.ToString();

                    dataList.Add(data);
                }
            }

            this.dgd商品セットList.DataSource = dataList;
            this.dgd商品セットList.DataBind();
        }


        /// <summary>
        /// 商品セットのリスト行をクリックした際のイベントです。
        /// </summary>
        protected void dgd商品セットList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Ignores commands from rows without a data index, such as headers and footers.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            this.CreateVO();

            //商品セット修正画面へ遷移する。
            商品セットModify.SessionReturnPath = "商品Modify.aspx";
            // The row index identifies the entry in 商品セットList, since the grid was bound in list
            // order.
            商品セットModify.SessionItemIndex = e.Item.ItemIndex;
            var pageTransfer = new PageTransfer("商品セットModify.aspx");
            pageTransfer.Redirect();
        }
        #endregion

        #region 商品画像の処理
        /// <summary>
        /// 商品画像の画面追加されるときのイベント・ハンドラです。
        /// </summary>
        protected void dgd商品画像List_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack == true)
            {
                return;
            }
            this.Create商品画像List();
        }

        /// <summary>
        /// Row object for the image grid. Create商品画像List fills only 商品画像_ファイル大名.
        /// </summary>
        private class 商品画像Data
        {
            private string ファイル大名;
            /// <summary>商品画像.ファイル大名</summary>
            public string 商品画像_ファイル大名
            {
                get
                {
                    return this.ファイル大名;
                }
                set
                {
                    this.ファイル大名 = value;
                }
            }

            private string ファイル大;
            /// <summary>商品画像.ファイル大</summary>
            public string 商品画像_ファイル大
            {
                get
                {
                    return this.ファイル大;
                }
                set
                {
                    this.ファイル大 = value;
                }
            }
        }


        /// <summary>商品画像のリストを作成する</summary>
        private void Create商品画像List()
        {

            // An empty image list is stored when none exists, keeping the count label and grid
            // consistent with the session VO.
            if (商品List.Session商品VO.Has商品画像List == false)
            {
                商品List.Session商品VO.商品画像List = new List<商品画像VO>();
            }

            List<商品画像VO> list = 商品List.Session商品VO.商品画像List;
            //１行目のを件数表示するためのコード
            this.lbl商品画像AllCount.Text = list.Count.ToString();
            List<商品画像Data> dataList = new List<商品画像Data>();


            {
                for (int i = 0; i < list.Count; i++)
                {
                    商品画像VO item = list[i];

                    商品画像Data data = new 商品画像Data();

                    // Each image row shows only the large file's name, taken from the list loaded
                    // with Getファイル大 set.
                    data.商品画像_ファイル大名 = item.ファイル大名;

                    dataList.Add(data);
                }
            }

            this.dgd商品画像List.DataSource = dataList;
            this.dgd商品画像List.DataBind();
        }


        /// <summary>
        /// 商品画像のリスト行をクリックした際のイベントです。
        /// </summary>
        protected void dgd商品画像List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header and footer commands carry ItemIndex -1 and are skipped.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            this.CreateVO();

            //商品画像修正画面へ遷移する。
            商品画像Modify.SessionReturnPath = "商品Modify.aspx";
            商品画像Modify.SessionItemIndex = e.Item.ItemIndex;
            var pageTransfer = new PageTransfer("商品画像Modify.aspx");
            pageTransfer.Redirect();
        }
        #endregion

        #endregion

        #region 切替制御


        /// <summary>
        /// 商品_単価管理ラジオボタンの切り替えイベントです。
        /// </summary>
        protected void crl商品_単価管理_PreRender(object sender, EventArgs e)
        {
            // Runs on every render, so the price panel follows the selected value on first
            // display, after reset and after each postback.
            if (this.crl商品_単価管理.SelectedValue == "する")
            {
                this.plh商品_単価管理.Visible = true;
            }
            else
            {
                this.plh商品_単価管理.Visible = false;
            }
        }

        /// <summary>
        /// 商品_発注点管理ラジオボタンの切り替えイベントです。
        /// </summary>
        protected void crl商品_発注点管理_PreRender(object sender, EventArgs e)
        {
            // Shows the reorder-point fields only when 発注点管理 is "する". Turning stock management off
            // forces this to "しない", which hides the panel in the same response.
            if (this.crl商品_発注点管理.SelectedValue == "する")
            {
                this.plh商品_商品発注点.Visible = true;
            }
            else
            {
                this.plh商品_商品発注点.Visible = false;
            }
        }

        /// <summary>
        /// 商品_セット管理ラジオボタンの切り替えイベントです。
        /// </summary>
        protected void crl商品_セット管理_PreRender(object sender, EventArgs e)
        {
            // The set grid is visible only for set-managed products, and stock management being
            // off forces set management to "しない".
            if (this.crl商品_セット管理.SelectedValue == "する")
            {
                this.plh商品セットList.Visible = true;
            }
            else
            {
                this.plh商品セットList.Visible = false;
            }
        }

        /// <summary>
        /// 商品_JANコード入力チェックイベントです。
        /// </summary>
        public void CheckJANコード(商品VO 商品VO)
        {
            // Builds a condition object that matches products with the same JAN code, excluding
            // the product being edited.
            商品CVO cvo = new 商品CVO();
            // Excluding the current ID lets a product keep its own unchanged JAN code; if product
            // A already holds code X, saving A with X counts zero matches.
            cvo.商品ID.NotEqual = Session商品ID;
            cvo.JANコード.Equal = 商品VO.JANコード;
            // The && stops the database count from running when the JAN value has no value, so a
            // product with no JAN code always passes.
            if (商品VO.JANコード.HasValue && new 商品Logic(BasePage.SessionLoginUser).Count(cvo) > 0)
            {
                // Thrown when any other product has the code, for example when product B already
                // holds the code entered for A; clbtn修正 catches it and shows this message without
                // saving.
                throw new UserException("入力されたJANコードは既に登録されています。");
            }
        }
        #endregion



    }
}
