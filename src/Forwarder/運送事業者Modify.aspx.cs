/*
 * Edits one forwarder's customer-side usage settings and lists its slip types with their usage
 * state. The first request loads the forwarder, left-joined to its usage record, into session and
 * attaches its slip types. Later handlers read and change that session object rather than the
 * database. The 表示 radio switches between editable usage fields with their validators and a
 * cleared, disabled state. 修正 copies the inputs into the session object and saves it through
 * 利用運送事業者Logic, and リセット reloads from the database. Choosing a grid row saves the inputs and opens
 * 伝票種別Modify.aspx with the row index.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Data.Generator;

namespace Fenroto.Logistics.Customer.Web.Forwarder
{
    public class 運送事業者Modify : BasePage
    {
        protected Label lbl運送事業者_運送事業者名;
        protected Label lbl運送事業者_備考;
        protected Label lbl運送事業者_更新日;
        protected CodeRadioButtonList crl利用運送事業者_表示;
        protected TextBox txt利用運送事業者_顧客運送事業者名;
        protected RequiredFieldValidator vreq利用運送事業者_顧客運送事業者名;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq利用運送事業者_顧客運送事業者名;
        protected TextBox txt利用運送事業者_表示順;
        protected RequiredFieldValidator vreq利用運送事業者_表示順;
        protected CompareValidator vcmp利用運送事業者_表示順;
        protected AjaxControlToolkit.ValidatorCalloutExtender vcreq利用運送事業者_表示順;
        protected AjaxControlToolkit.ValidatorCalloutExtender vccmp利用運送事業者_表示順;
        protected Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa利用運送事業者_備考;
        protected PlaceHolder plh伝票種別_配達指定時間帯;
        protected PlaceHolder plh伝票種別List;
        protected Label lbl伝票種別AllCount;
        protected Label lbl伝票種別CountUnit;
        protected DataGrid dgd伝票種別List;
        protected CustomValidator vcst伝票種別List;
        protected CoolButton clbtn修正;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn戻る;

        public static readonly string QueryStringKey_運送事業者ID = "ForwarderID";
        private static readonly string SessionKey_運送事業者VO = string.Format("{0}:運送事業者VO", typeof(運送事業者Modify).FullName);
        public static 運送事業者VO Session運送事業者VO
        {
            get { return (運送事業者VO)HttpContext.Current.Session[SessionKey_運送事業者VO]; }
            set { HttpContext.Current.Session[SessionKey_運送事業者VO] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the scroll position, except that 修正 turns it off when validation
            // fails; nothing is reloaded, as the controls and the session VO carry the data.
            if (IsPostBack) { MaintainScrollPositionOnPostBack = true; return; }
            // Loading happens only when this entry is null, so a VO already in session is shown as
            // is and the query string is ignored.
            if (Session運送事業者VO == null)
            {
                string _運送事業者ID = Request.QueryString[QueryStringKey_運送事業者ID];
                if (string.IsNullOrEmpty(_運送事業者ID)) { MessageAjax.SetError("運送事業者IDが指定されていません。管理者に連絡してください。"); return; }

                Session運送事業者VO = new 運送事業者Logic(SessionLoginUser).Get運送事業者LVO(
                    _運送事業者ID,
                    // null・・・ない場合はインサートして返却
                    true,
                    item => item.LeftOuterJoin利用運送事業者()
                );

                運送事業者VO vo = Session運送事業者VO;

                伝票種別Logic 伝票種別Logic = new 伝票種別Logic(SessionLoginUser);
                // The sort puts slip types whose usage record has a 表示順 first: with usage orders
                // 3, null and 1 the result is 1, 3, then the null one. Ties and rows without a
                // usage order fall back to the slip type's own 表示順.
                vo.伝票種別List = 伝票種別Logic.Get伝票種別LVOListBy運送事業者ID(
                    Session運送事業者VO.運送事業者ID,
                    new Fenroto.Common.Data.SortInfo("CASE WHEN 利用伝票種別.表示順 IS NULL THEN 1 ELSE 0 END ASC, 利用伝票種別.表示順 ASC, 伝票種別.表示順 ASC"),
                    // true・・・LOCKはとらない。包含されるobjもlock if updateはしない
                    true,
                    item => item.LeftOuterJoin利用伝票種別(true)
                ).ToList<伝票種別VO>();
            }

            SetUpPage();
            SetUpData();
        }


        #region 修正ボタン
        // Click…検索時にpostdataを設定しては駄目
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // 未入力チェックなど
            if (!this.Page.IsValid) { MessageAjax.SetError("エラーがあります"); MaintainScrollPositionOnPostBack = false; return; }

            try
            {

                // CreateVO writes the inputs into Session運送事業者VO.利用運送事業者 in place; its return
                // value is unused, and 修正 receives the whole session VO.
                CreateVO();

                new 利用運送事業者Logic(SessionLoginUser).修正(Session運送事業者VO, Session運送事業者VO.運送事業者ID);
            }
            catch (UserException e1)
            {
                // On a UserException the page stays as it is, with the session VO already holding
                // the inputs.
                MessageAjax.SetError(e1.Message);
                return;
            }

            MessageAjax.SetInfo("修正しました。");
            new PageTransfer("運送事業者List.aspx").Redirect();
        }
        #endregion

        #region リセットボタン
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Discards edits held in the session VO by reloading the forwarder and its slip types
            // exactly as the first request does.
            Session運送事業者VO = new 運送事業者Logic(SessionLoginUser).Get運送事業者LVO(
                    Session運送事業者VO.運送事業者ID,
                    // null・・・ない場合はインサートして返却
                    true,
                    item => item.LeftOuterJoin利用運送事業者()
            );

            運送事業者VO vo = Session運送事業者VO;

            伝票種別Logic 伝票種別Logic = new 伝票種別Logic(SessionLoginUser);
            vo.伝票種別List = 伝票種別Logic.Get伝票種別LVOListBy運送事業者ID(
                Session運送事業者VO.運送事業者ID,
                new Fenroto.Common.Data.SortInfo("CASE WHEN 利用伝票種別.表示順 IS NULL THEN 1 ELSE 0 END ASC, 利用伝票種別.表示順 ASC, 伝票種別.表示順 ASC"),
                // true・・・LOCKはとらない。包含されるobjもlock if updateはしない
                true,
                item => item.LeftOuterJoin利用伝票種別(true)
            ).ToList<伝票種別VO>();

            SetUpData();
            // The grid binds itself only on the initial request, so after reloading it must be
            // rebound here to show the fresh list.
            Create伝票種別List();
        }
        #endregion

        #region 戻るボタン
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer("運送事業者List.aspx").Redirect();
        }
        #endregion


        private void SetUpPage() { }
        private void SetUpData()
        {
            運送事業者VO vo = Session運送事業者VO;

            lbl運送事業者_運送事業者名.Text = vo.運送事業者名;
            lbl運送事業者_備考.Text = vo.備考;
            lbl運送事業者_更新日.Text = vo.更新日.ToString("yyyy/MM/dd HH:mm");

            // ID列が同じになってる。
            if (Session運送事業者VO.Has利用運送事業者)
            {
                // The stored 表示 value selects the radio item; without a usage record the page
                // starts in the not-used state "0".
                crl利用運送事業者_表示.SelectedValue = Session運送事業者VO.利用運送事業者.表示;
            }
            else
            {
                crl利用運送事業者_表示.SelectedValue = "0";//利用しない
            }


            SetUpData_crl利用運送事業者_表示();

        }

        private void SetUpData_crl利用運送事業者_表示()
        {
            // Value "1" is the used state; any other value clears and disables the usage fields.
            if (crl利用運送事業者_表示.SelectedValue == "1")
            {
                txt利用運送事業者_顧客運送事業者名.Text = Session運送事業者VO.利用運送事業者.顧客運送事業者名;
                txt利用運送事業者_表示順.Text = Session運送事業者VO.利用運送事業者.表示順.ToString();
                txa利用運送事業者_備考.Text = Session運送事業者VO.利用運送事業者.備考;

                txt利用運送事業者_顧客運送事業者名.Enabled = true;
                txt利用運送事業者_表示順.Enabled = true;
                txa利用運送事業者_備考.Enabled = true;
                // Validators are switched together with their fields, so disabled, emptied fields
                // cannot make Page.IsValid false on 修正.
                vreq利用運送事業者_顧客運送事業者名.Enabled = true;
                vreq利用運送事業者_表示順.Enabled = true;
                vcmp利用運送事業者_表示順.Enabled = true;

                // The leading space is part of the marker appended in the other branch, so
                // removing " ReadOnly" restores the original class list.
                txt利用運送事業者_顧客運送事業者名.CssClass = txt利用運送事業者_顧客運送事業者名.CssClass.Replace(" ReadOnly", string.Empty);
                txt利用運送事業者_表示順.CssClass = txt利用運送事業者_表示順.CssClass.Replace(" ReadOnly", string.Empty);
                txa利用運送事業者_備考.CssClass = txa利用運送事業者_備考.CssClass.Replace(" ReadOnly", string.Empty);

                // This placeholder is visible only in the used state.
                plh伝票種別_配達指定時間帯.Visible = true;
            }
            else
            {
                txt利用運送事業者_顧客運送事業者名.Text = string.Empty;
                txt利用運送事業者_表示順.Text = string.Empty;
                txa利用運送事業者_備考.Text = string.Empty;

                txt利用運送事業者_顧客運送事業者名.Enabled = false;
                txt利用運送事業者_表示順.Enabled = false;
                txa利用運送事業者_備考.Enabled = false;
                vreq利用運送事業者_顧客運送事業者名.Enabled = false;
                vreq利用運送事業者_表示順.Enabled = false;
                vcmp利用運送事業者_表示順.Enabled = false;

                txt利用運送事業者_顧客運送事業者名.CssClass += " ReadOnly";
                txt利用運送事業者_表示順.CssClass += " ReadOnly";
                txa利用運送事業者_備考.CssClass += " ReadOnly";

                plh伝票種別_配達指定時間帯.Visible = false;
            }
        }

        private 利用運送事業者VO CreateVO()
        {
            // Changes the session VO's usage record in place instead of building a new one, so
            // later requests and 修正 see these inputs.
            利用運送事業者VO vo = Session運送事業者VO.利用運送事業者;

            vo.顧客運送事業者名 = txt利用運送事業者_顧客運送事業者名.Text.ToStringValue();
            vo.備考 = txa利用運送事業者_備考.Text.ToStringValue();
            vo.表示順 = txt利用運送事業者_表示順.Text.ToIntValue();


            vo.表示 = crl利用運送事業者_表示.SelectedValue.ToStringValue();

            return vo;
        }

        #region 伝票種別List
        protected void dgd伝票種別List_Load(object sender, EventArgs e)
        {
            // DataGrid rows survive postbacks through view state, so binding happens only on the
            // initial request and after リセット.
            if (IsPostBack) { return; }

            Create伝票種別List();
        }

        protected void dgd伝票種別List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // Header, footer and pager items have index -1 and carry no slip type.
            if (e.Item.ItemIndex == -1) { return; }
            // Inputs are saved into the session VO before leaving, because the form values do not
            // survive the redirect.
            CreateVO();
            // The grid has one row per element of 伝票種別List in the same order, so the row index is
            // also the list index.
            伝票種別Modify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("伝票種別Modify.aspx").Redirect();
        }

        private void Create伝票種別List()
        {


            System.Collections.Generic.List<伝票種別VO> vosOriginal = Session運送事業者VO.伝票種別List;

            lbl伝票種別AllCount.Text = vosOriginal.Count.ToString();

            System.Collections.Generic.List<伝票種別Data> grids = new System.Collections.Generic.List<伝票種別Data>();

            for (int i = 0; i < vosOriginal.Count; i++)
            {
                伝票種別VO vo = vosOriginal[i];

                伝票種別Data grid = new 伝票種別Data();

                grid.伝票種別_伝票種別ID = vo.伝票種別ID;
                grid.伝票種別_伝票種別名 = vo.伝票種別名;

                // Only a usage with 表示 "1" shows its display name and customer slip type name;
                // otherwise the row shows 表示しない and the customer name stays null.
                if (vo.利用伝票種別.表示 == "1")
                {
                    grid.伝票種別_利用伝票種別_表示 = vo.利用伝票種別.表示Name.名称値1;
                    grid.伝票種別_利用伝票種別_顧客伝票種別名 = vo.利用伝票種別.顧客伝票種別名;
                }
                else
                {
                    grid.伝票種別_利用伝票種別_表示 = "表示しない";
                }

                grids.Add(grid);
            }
            this.dgd伝票種別List.DataSource = grids;
            this.dgd伝票種別List.DataBind();
        }

        /// <summary>
        /// 画面表示用クラス。
        /// VO・・・2型はやっかい
        /// </summary>
        private class 伝票種別Data
        {
            public string 伝票種別_伝票種別ID { get; set; }
            public string 伝票種別_伝票種別名 { get; set; }
            public string 伝票種別_利用伝票種別_表示 { get; set; }
            public string 伝票種別_利用伝票種別_顧客伝票種別名 { get; set; }
        }
        #endregion

        protected void crl利用運送事業者_表示_SelectedIndexChanged(object source, EventArgs args)
        {
            // 顧客がお客様名を変更した場合、デフォルト名で上書き
            Session運送事業者VO.利用運送事業者.顧客運送事業者名 = lbl運送事業者_運送事業者名.Text;
            SetUpData_crl利用運送事業者_表示();
        }
        protected void vcst伝票種別List_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // When the forwarder is not used there is nothing to check, and IsValid keeps its
            // default of true.
            if (crl利用運送事業者_表示.SelectedValue != "1") { return; }

            for (int i = 0; i < Session運送事業者VO.伝票種別List.Count; i++)
            {
                伝票種別VO vo = Session運送事業者VO.伝票種別List[i];

                // One usage with 表示 "1" is enough. If three slip types are all "0", the loop ends
                // and the check fails, so 修正 stops at Page.IsValid.
                if (vo.Has利用伝票種別 && vo.利用伝票種別.表示 == "1") { return; }
            }

            args.IsValid = false;
        }
    }
}
