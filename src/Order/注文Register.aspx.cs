/*
 * Runs the entry form for a new order, whose working copy is kept in the session through
 * 注文List.Session注文VO and shared with the order-line pages. On the first request, SetUpPage fills
 * the lists and locks dependent fields. SetUpData then copies any stored order back into the
 * controls. Before leaving for a line page, CreateVO writes the controls into that same session
 * object, so input survives the round trip. Choosing a carrier rebuilds the slip-type list, and
 * the slip-type handler rebuilds the delivery time slots and sets whether a date may be given.
 * Registering validates the form, passes the session order to 注文Logic.登録 and clears the session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.CondValue;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;

namespace Fenroto.Logistics.Customer.Web.Order
{
    public partial class 注文Register : BasePage
    {
        /// <summary>
        /// The key is built from this type's full name, so this page's return path stays separate
        /// from the SessionReturnPath keys of other pages in the same session.
        /// </summary>
        private static readonly string SessionKey_ReturnPath = String.Format("{0}:ReturnPath", typeof(注文Register).FullName);

        /// <summary>
        /// 戻るページのパス
        /// </summary>
        public static string SessionReturnPath
        {
            set
            {
                HttpContext.Current.Session[SessionKey_ReturnPath] = value;
            }
            get
            {
                // Returns null when nothing has been stored under the key yet.
                return (string)HttpContext.Current.Session[SessionKey_ReturnPath];
            }
        }

        #region Event

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Only the first request builds lists and loads data; on postbacks the controls keep
            // their own state. Page Load runs before the grid's Load, so Session注文VO is already
            // non-null when Create注文明細List runs. A new empty order is stored without calling
            // SetUpData, so the controls keep their markup defaults.
            if (IsPostBack)
            {
                // ポストバック後にスクリーン再描画しても、
                // スクロール位置の記憶を可能に設定
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                //// 描画
                SetUpPage();

                //コントロールに値を設定
                if (注文List.Session注文VO == null)
                    注文List.Session注文VO = new 注文VO();
                else
                    SetUpData(注文List.Session注文VO);
            }
        }

        /// <summary>
        /// 依頼者情報をコピーボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn依頼主コピー_Click(object sender, EventArgs e)
        {
            // Copies only the requester's name, address and contact fields; the recipient's
            // selected customer ID is left as it was.
            this.txt注文荷届先_荷届先名.Text = this.txt注文依頼主_依頼者名.Text;
            this.pst注文荷届先_郵便番号.郵便番号1 = this.pst注文依頼主_郵便番号.郵便番号1;
            this.pst注文荷届先_郵便番号.郵便番号2 = this.pst注文依頼主_郵便番号.郵便番号2;
            this.cdl注文荷届先_都道府県.SelectedValue = this.cdl注文依頼主_都道府県.SelectedValue;
            this.txt注文荷届先_住所1.Text = this.txt注文依頼主_住所1.Text;
            this.txt注文荷届先_住所2.Text = this.txt注文依頼主_住所2.Text;
            this.txt注文荷届先_住所3.Text = this.txt注文依頼主_住所3.Text;
            this.txt注文荷届先_電話番号.Text = this.txt注文依頼主_電話番号.Text;
            this.txt注文荷届先_FAX番号.Text = this.txt注文依頼主_FAX番号.Text;
            this.txt注文荷届先_メールアドレス.Text = this.txt注文依頼主_メールアドレス.Text;
        }

        /// <summary>
        /// CreateVO stores the current input in the session order, so the line page can add to it
        /// and SetUpData can restore everything when the user comes back.
        /// </summary>
        protected void clbtn注文明細登録_Click(Object sender, EventArgs e)
        {
            //画面入力情報をCreateする
            CreateVO();

            //遷移する
            注文明細Register.SessionReturnPath = "注文Register.aspx";
            // Before this call, the line page is given this page as its return path.
            new PageTransfer("注文明細Register.aspx").Redirect();
        }

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        /// <param name="sender">登録ボタン</param>
        /// <param name="e"></param>
        protected void clbtn登録_Click(Object sender, EventArgs e)
        {
            // Page.IsValid includes vcst注文明細List, so an order with no lines cannot be registered.
            // Scroll position is not kept on this path.
            if (!Page.IsValid)
            {
                //メッセージ表示
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            // CreateVO returns the session instance itself, so the logic receives the same object
            // the other pages edit.
            注文VO vo = null;
            try
            {
                // 登録
                vo = new 注文Logic(SessionLoginUser).登録(CreateVO());
            }
            catch (UserException ex)
            {
                // Only UserException is caught and shown; the session order is kept, so the user
                // can correct the input and try again. Other exceptions are not handled here.
                MessageAjax.SetError(ex.Message);
                return;
            }

            // Checks the status on the object returned by 登録, not on the object that was passed
            // in.
            if(vo.ステータス == "入庫待ち")
                MessageAjax.SetWarning("登録しました。注文した商品の中に入庫待ち商品があります。");
            else
                MessageAjax.SetInfo("登録しました。");
            // Clearing the session means the next visit creates a fresh empty order in Page_Load.
            注文List.Session注文VO = null;
            new PageTransfer("注文List.aspx").Redirect();
        }

        /// <summary>
        /// リセットボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtnリセット_Click(Object sender, EventArgs e)
        {
            // Replaces the working order with an empty one. The redirect is a new request, so
            // Page_Load runs SetUpData with that empty order.
            注文List.Session注文VO = new 注文VO();

            //画面遷移
            new PageTransfer("注文Register.aspx").Redirect();
        }

        /// <summary>
        /// 戻るボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn戻る_Click(Object sender, EventArgs e)
        {
            // Goes back to the path a calling page stored in SessionReturnPath.
            new PageTransfer(SessionReturnPath).Redirect();
        }

        #endregion

        #region Utility

        /// <summary>
        /// スクリーンに各項目を設定する。
        /// </summary>
        private void SetUpPage()
        {
            // The delivery date stays locked until a slip type that allows it is chosen.
            this.mdx注文_配達指定日.Enabled = false;

            #region 運送事業者ドロップダウン
            //運送事業者ドロップダウン作成
            利用運送事業者Logic 利用運送事業者Logic = new 利用運送事業者Logic(SessionLoginUser);
            // Loads the carriers the user may use, sorted by their display order.
            List<利用運送事業者LVO> 利用運送事業者LVOList = 利用運送事業者Logic.Get利用運送事業者LVOList(null, new Fenroto.Common.Data.SortInfo("利用運送事業者.表示順"), null, 0, true);

            ddl注文_運送事業者ID.DataTextField = "顧客運送事業者名";
            ddl注文_運送事業者ID.DataValueField = "運送事業者ID";
            ddl注文_運送事業者ID.DataSource = 利用運送事業者LVOList;
            ddl注文_運送事業者ID.DataBind();
            // A blank first item means no carrier is selected at first, and its empty value sends
            // the carrier handler down its reset branch.
            ddl注文_運送事業者ID.Items.Insert(0, new ListItem());

            //伝票種別ドロップダウン初期化
            ddl注文_伝票種別ID.Items.Insert(0, new ListItem("-- 運送事業者を選択してください --", String.Empty));
            ddl注文_伝票種別ID.Enabled = false;
            #endregion

            #region 配達時間帯ドロップダウン
            //配達時間帯ドロップダウン初期化
            ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem("-- 伝票種別を選択してください --", String.Empty));
            ddl注文_配達指定時間帯ID.Enabled = false;
            #endregion

            #region 得意先
            得意先Logic 得意先Logic = new 得意先Logic(SessionLoginUser);
            List<得意先LVO> 得意先LVOList = 得意先Logic.Get得意先LVOList(null, new Fenroto.Common.Data.SortInfo("得意先.得意先名カナ"), null, 0, true);

            // If the user has no customers, the customer picker area is hidden.
            if (得意先LVOList.Count == 0)
            {
                plh注文荷届先_得意先.Visible = false;
            }

            #endregion
        }

        /// <summary>
        /// 画面に入力情報を設定する
        /// </summary>
        /// <param name="注文VO"></param>
        private void SetUpData(注文VO 注文VO)
        {
            this.txt注文_注文コード.Text = 注文VO.注文コード;
            this.cdl注文_注文区分.SelectedValue = 注文VO.注文区分;
            this.ddl注文_運送事業者ID.SelectedValue = 注文VO.運送事業者ID;
            ddl注文_運送事業者ID_SelectedIndexChanged(null, new EventArgs());
            this.ddl注文_伝票種別ID.SelectedValue = 注文VO.伝票種別ID;
            ddl注文_伝票種別ID_SelectedIndexChanged(null, new EventArgs());
            // The date is set after the slip-type handler because that handler nulls the date when
            // no slip type is selected.
            this.mdx注文_配達指定日.Value = 注文VO.配達指定日;
            this.ddl注文_配達指定時間帯ID.SelectedValue = 注文VO.配達指定時間帯ID;
            this.txt注文_伝票品名.Text = 注文VO.伝票品名;
            this.txt注文_伝票備考.Text = 注文VO.伝票備考;
            this.cdl注文_支払方法.SelectedValue = 注文VO.支払方法;
            this.crl注文_ギフト区分.SelectedValue = 注文VO.ギフト区分;
            this.txa注文_備考.Text = 注文VO.備考;

            this.txt注文依頼主_依頼者名.Text = 注文VO.注文依頼主.依頼者名;
            this.pst注文依頼主_郵便番号.郵便番号1 = 注文VO.注文依頼主.郵便番号1;
            this.pst注文依頼主_郵便番号.郵便番号2 = 注文VO.注文依頼主.郵便番号2;
            this.cdl注文依頼主_都道府県.SelectedValue = 注文VO.注文依頼主.都道府県;
            this.txt注文依頼主_住所1.Text = 注文VO.注文依頼主.住所1;
            this.txt注文依頼主_住所2.Text = 注文VO.注文依頼主.住所2;
            this.txt注文依頼主_住所3.Text = 注文VO.注文依頼主.住所3;
            this.txt注文依頼主_電話番号.Text = 注文VO.注文依頼主.電話番号;
            this.txt注文依頼主_FAX番号.Text = 注文VO.注文依頼主.FAX番号;
            this.txt注文依頼主_メールアドレス.Text = 注文VO.注文依頼主.メールアドレス;

            // The recipient text fields are restored from the saved order, not reloaded from the
            // customer record.
            this.client注文荷届先_得意先ID.得意先ID = 注文VO.注文荷届先.得意先ID;
            this.txt注文荷届先_荷届先名.Text = 注文VO.注文荷届先.荷届先名;
            this.pst注文荷届先_郵便番号.郵便番号1 = 注文VO.注文荷届先.郵便番号1;
            this.pst注文荷届先_郵便番号.郵便番号2 = 注文VO.注文荷届先.郵便番号2;
            this.cdl注文荷届先_都道府県.SelectedValue = 注文VO.注文荷届先.都道府県;
            this.txt注文荷届先_住所1.Text = 注文VO.注文荷届先.住所1;
            this.txt注文荷届先_住所2.Text = 注文VO.注文荷届先.住所2;
            this.txt注文荷届先_住所3.Text = 注文VO.注文荷届先.住所3;
            this.txt注文荷届先_電話番号.Text = 注文VO.注文荷届先.電話番号;
            this.txt注文荷届先_FAX番号.Text = 注文VO.注文荷届先.FAX番号;
            this.txt注文荷届先_メールアドレス.Text = 注文VO.注文荷届先.メールアドレス;

            // Amounts are shown with plain ToString; CreateVO reads them back with ToIntValue.
            this.txt注文金額_明細合計.Text = 注文VO.注文金額.明細合計.ToString();
            this.txt注文金額_送料.Text = 注文VO.注文金額.送料.ToString();
            this.txt注文金額_手数料.Text = 注文VO.注文金額.手数料.ToString();
            this.txt注文金額_調整.Text = 注文VO.注文金額.調整.ToString();
            this.txt注文金額_消費税.Text = 注文VO.注文金額.消費税.ToString();
            this.txt注文金額_合計.Text = 注文VO.注文金額.合計.ToString();

        }

        /// <summary>
        /// ローカルVOを作成する
        /// </summary>
        /// <returns></returns>
        private 注文VO CreateVO()
        {
            // Writes into the session instance rather than a new object, so callers that ignore
            // the return value still save the input. 注文明細List is not touched, so lines added on
            // other pages are kept.
            注文VO vo = 注文List.Session注文VO;

            vo.注文コード = txt注文_注文コード.Text.ToStringValue();
            vo.注文区分 = cdl注文_注文区分.SelectedValue.ToStringValue();
            vo.運送事業者ID = ddl注文_運送事業者ID.SelectedValue.ToStringValue();
            vo.伝票種別ID = ddl注文_伝票種別ID.SelectedValue.ToStringValue();
            // The date control's value goes through its string form before it is converted back to
            // a date.
            vo.配達指定日 = mdx注文_配達指定日.Value.ToString().ToDateTimeValue();
            vo.配達指定時間帯ID = ddl注文_配達指定時間帯ID.SelectedValue.ToStringValue();
            vo.伝票品名 = txt注文_伝票品名.Text.ToStringValue();
            vo.伝票備考 = txt注文_伝票備考.Text.ToStringValue();
            vo.支払方法 = cdl注文_支払方法.SelectedValue.ToStringValue();
            vo.ギフト区分 = crl注文_ギフト区分.SelectedValue.ToStringValue();
            vo.備考 = txa注文_備考.Text.ToStringValue();

            vo.注文依頼主.依頼者名 = txt注文依頼主_依頼者名.Text.ToStringValue();
            vo.注文依頼主.郵便番号1 = pst注文依頼主_郵便番号.郵便番号1.ToStringValue();
            vo.注文依頼主.郵便番号2 = pst注文依頼主_郵便番号.郵便番号2.ToStringValue();
            vo.注文依頼主.都道府県 = cdl注文依頼主_都道府県.SelectedValue.ToStringValue();
            vo.注文依頼主.住所1 = txt注文依頼主_住所1.Text.ToStringValue();
            vo.注文依頼主.住所2 = txt注文依頼主_住所2.Text.ToStringValue();
            vo.注文依頼主.住所3 = txt注文依頼主_住所3.Text.ToStringValue();
            vo.注文依頼主.電話番号 = txt注文依頼主_電話番号.Text.ToStringValue();
            vo.注文依頼主.FAX番号 = txt注文依頼主_FAX番号.Text.ToStringValue();
            vo.注文依頼主.メールアドレス = txt注文依頼主_メールアドレス.Text.ToStringValue();

            vo.注文荷届先.得意先ID = client注文荷届先_得意先ID.得意先ID.ToStringValue();
            vo.注文荷届先.荷届先名 = txt注文荷届先_荷届先名.Text.ToStringValue();
            vo.注文荷届先.郵便番号1 = pst注文荷届先_郵便番号.郵便番号1.ToStringValue();
            vo.注文荷届先.郵便番号2 = pst注文荷届先_郵便番号.郵便番号2.ToStringValue();
            vo.注文荷届先.都道府県 = cdl注文荷届先_都道府県.SelectedValue.ToStringValue();
            vo.注文荷届先.住所1 = txt注文荷届先_住所1.Text.ToStringValue();
            vo.注文荷届先.住所2 = txt注文荷届先_住所2.Text.ToStringValue();
            vo.注文荷届先.住所3 = txt注文荷届先_住所3.Text.ToStringValue();
            vo.注文荷届先.電話番号 = txt注文荷届先_電話番号.Text.ToStringValue();
            vo.注文荷届先.FAX番号 = txt注文荷届先_FAX番号.Text.ToStringValue();
            vo.注文荷届先.メールアドレス = txt注文荷届先_メールアドレス.Text.ToStringValue();


            vo.注文金額.明細合計 = txt注文金額_明細合計.Text.ToIntValue();
            vo.注文金額.送料 = txt注文金額_送料.Text.ToIntValue();
            vo.注文金額.手数料 = txt注文金額_手数料.Text.ToIntValue();
            vo.注文金額.調整 = txt注文金額_調整.Text.ToIntValue();
            vo.注文金額.消費税 = txt注文金額_消費税.Text.ToIntValue();
            vo.注文金額.合計 = txt注文金額_合計.Text.ToIntValue();

            return vo;
        }

        protected void dgd注文明細List_Load(object sender, EventArgs e)
        {
            // The grid is bound only on the first request; on postbacks it keeps its rows from
            // view state.
            if (IsPostBack)
            {
                return;
            }

            Create注文明細List();
        }

        private void Create注文明細List()
        {
            // An order without a line list is given an empty one, which is also stored on the
            // session order, so the count and the loop always have a list.
            if (注文List.Session注文VO.Has注文明細List == false)
            {
                注文List.Session注文VO.注文明細List = new List<注文明細VO>();
            }

            List<注文明細VO> 注文明細VOList = 注文List.Session注文VO.注文明細List;

            lbl注文明細AllCount.Text = 注文明細VOList.Count.ToString();

            List<注文明細Data> 注文明細DataList = new List<注文明細Data>();

            // One display row is built per line, in list order, so a grid row index equals the
            // index in 注文明細List; dgd注文明細List_ItemCommand relies on this.
            for (Int32 i = 0; i < 注文明細VOList.Count; i++)
            {
                var 注文明細 = 注文明細VOList[i];
                var d = new 注文明細Data();

                d.注文明細_商品_商品コード = 注文明細.商品.商品コード;
                d.注文明細_商品_商品名 = 注文明細.商品.商品名;
                // "N0" adds group separators and no decimals, so 1234 shows as "1,234"; "C"
                // formats the price as currency in the current culture.
                d.注文明細_数量 = 注文明細.数量.ToString("N0");
                d.注文明細_販売価格 = 注文明細.販売価格.ToString("C");
                d.注文明細_ステータス_名称コード = 注文明細.ステータス;
                d.注文明細_ステータス_名称値1 = 注文明細.ステータスName.名称値1;
                d.注文明細_商品_型番 = 注文明細.商品.型番;
                注文明細DataList.Add(d);
            }

            dgd注文明細List.DataSource = 注文明細DataList;
            dgd注文明細List.DataBind();
        }

        protected void dgd注文明細List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have ItemIndex -1 and are ignored.
            if (e.Item.ItemIndex == -1)
            {
                return;
            }

            //画面入力情報をCreateする
            CreateVO();

            //遷移する
            注文明細Modify.SessionReturnPath    = "注文Register.aspx";
            // The row index identifies the line to edit, because rows were bound in the same order
            // as the session list.
            注文明細Modify.SessionItemIndex     = e.Item.ItemIndex; //選択した行のインデックス
            new PageTransfer("注文明細Modify.aspx").Redirect();
        }

        protected void vcst注文明細List_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Fails when there is no line list or it is empty; otherwise IsValid keeps its default
            // of true.
            if (注文List.Session注文VO.Has注文明細List == false || 注文List.Session注文VO.注文明細List.Count == 0)
            {
                args.IsValid = false;
            }
        }

        /// <summary>
        /// 得意先コントロールの得意先変更イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void client注文荷届先_得意先ID_SelectedClientChanged(object sender, EventArgs e)
        {
            得意先LVO vo;
            // When no customer record is available, an empty 得意先LVO is used, so the recipient
            // fields get that object's default values.
            if (this.client注文荷届先_得意先ID.得意先LVO == null)
            {
                vo = new 得意先LVO();
            }
            else
            {
                vo = this.client注文荷届先_得意先ID.得意先LVO;
            }
            this.txt注文荷届先_荷届先名.Text = vo.得意先名;
            this.pst注文荷届先_郵便番号.郵便番号1 = vo.郵便番号1;
            this.pst注文荷届先_郵便番号.郵便番号2 = vo.郵便番号2;
            // 都道府県 is turned into a string because the dropdown selects by string value.
            this.cdl注文荷届先_都道府県.SelectedValue = vo.都道府県.ToString();
            this.txt注文荷届先_住所1.Text = vo.住所1;
            this.txt注文荷届先_住所2.Text = vo.住所2;
            this.txt注文荷届先_住所3.Text = vo.住所3;
            this.txt注文荷届先_電話番号.Text = vo.電話番号;
            this.txt注文荷届先_FAX番号.Text = vo.FAX番号;
            this.txt注文荷届先_メールアドレス.Text = vo.メールアドレス;
        }

        /// <summary>
        /// 「運送事業者」を選択します。
        /// </summary>
        protected void ddl注文_運送事業者ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-blank carrier loads only that carrier's slip types through the condition
            // object; a blank one resets the list to a disabled prompt.
            if (String.IsNullOrEmpty(this.ddl注文_運送事業者ID.SelectedValue) == false)
            {
                //「伝票種別」に「運送事業者ID」を絞り込んだものを格納する。
                利用伝票種別CVO 利用伝票種別CVO = new 利用伝票種別CVO();
                // The selected carrier ID string is cast to a StringCondValue and used as the
                // filter condition.
                利用伝票種別CVO.伝票種別.運送事業者ID = (StringCondValue)this.ddl注文_運送事業者ID.SelectedValue;

                //利用伝票種別Logic.Get利用伝票種別LVOList利用伝票種別LVOListを使用して伝票種別ID初期化
                利用伝票種別Logic 利用伝票種別Logic = new 利用伝票種別Logic(SessionLoginUser);
                List<利用伝票種別LVO> 利用伝票種別LVOList = 利用伝票種別Logic.Get利用伝票種別LVOList(利用伝票種別CVO, new Fenroto.Common.Data.SortInfo("利用伝票種別.表示順"));

                ddl注文_伝票種別ID.DataTextField = "顧客伝票種別名";
                ddl注文_伝票種別ID.DataValueField = "伝票種別ID";
                ddl注文_伝票種別ID.DataSource = 利用伝票種別LVOList;
                ddl注文_伝票種別ID.DataBind();
                // DataBind replaces the items, and a blank first item is then added, so after a
                // carrier change no slip type is selected.
                ddl注文_伝票種別ID.Items.Insert(0, new ListItem());

                ddl注文_伝票種別ID.Enabled = true;
            }
            else
            {
                //伝票種別ドロップダウンを空で初期化
                ddl注文_伝票種別ID.Items.Clear();
                ddl注文_伝票種別ID.Items.Insert(0, new ListItem("-- 運送事業者を選択してください --", String.Empty));
                // The chained call at the end of this handler always sees a blank slip type, so
                // time slots and the date are reset whenever the carrier changes.
                ddl注文_伝票種別ID.Enabled = false;
            }

            //伝票種別変更処理を呼ぶ
            this.ddl注文_伝票種別ID_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 「伝票種別」を選択した際に呼ばれます。
        /// </summary>
        protected void ddl注文_伝票種別ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected slip type reloads its time slots, and then reads the slip type's
            // 配達指定時間帯設定 flag. "可" enables the date and time fields and hides the notice. Any other
            // value disables them and shows the notice, but keeps the current date value.
            if (String.IsNullOrEmpty(this.ddl注文_伝票種別ID.SelectedValue) == false)
            {

                //配達指定時間帯ドロップダウンの初期化
                配達指定時間帯Logic 配達指定時間帯Logic = new 配達指定時間帯Logic(SessionLoginUser);
                List<配達指定時間帯LVO> 配達指定時間帯LVOList = 配達指定時間帯Logic.Get配達指定時間帯LVOListBy伝票種別ID(this.ddl注文_伝票種別ID.SelectedValue, new Fenroto.Common.Data.SortInfo("配達指定時間帯.表示順"));

                ddl注文_配達指定時間帯ID.DataTextField = "配達指定時間帯名";
                ddl注文_配達指定時間帯ID.DataValueField = "配達指定時間帯ID";
                ddl注文_配達指定時間帯ID.DataSource = 配達指定時間帯LVOList;
                ddl注文_配達指定時間帯ID.DataBind();
                // A blank first item means no time slot is selected after rebinding.
                ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem());

                伝票種別Logic Logic = new 伝票種別Logic(SessionLoginUser);
                伝票種別LVO LVO = Logic.Get伝票種別LVO(ddl注文_伝票種別ID.SelectedValue);

                //配達指定時間帯、配達指定日フィールドの操作可否設定
                if (LVO.配達指定時間帯設定 == "可")
                {
                    this.mdx注文_配達指定日.Enabled = true;
                    ddl注文_配達指定時間帯ID.Enabled = true;
                    lbl配達指定日指定不可.Visible = false;
                }
                else
                {
                    this.mdx注文_配達指定日.Enabled = false;
                    ddl注文_配達指定時間帯ID.Enabled = false;
                    lbl配達指定日指定不可.Visible = true;
                }

            }
            else
            {
                //配達指定時間帯ドロップダウン初期化
                ddl注文_配達指定時間帯ID.Items.Clear();
                ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem("-- 伝票種別を選択してください --", String.Empty));

                // The date value is cleared only when no slip type is selected.
                this.mdx注文_配達指定日.Value = null;
                this.mdx注文_配達指定日.Enabled = false;
                ddl注文_配達指定時間帯ID.Enabled = false;
                lbl配達指定日指定不可.Visible = false;
            }
        }

        #endregion


        /// <summary>
        /// Holds one order line as ready-formatted strings, so the grid shows text that has already
        /// been built by Create注文明細List.
        /// </summary>
        private class 注文明細Data
        {
            public String 注文明細_商品_商品コード { get; set; }
            public String 注文明細_商品_商品名 { set; get; }
            public String 注文明細_数量 { set; get; }
            public String 注文明細_販売価格 { set; get; }
            public String 注文明細_ステータス_名称コード { set; get; }
            public String 注文明細_ステータス_名称値1 { set; get; }
            public String 注文明細_商品_型番 { set; get; }
        }
    }
}
