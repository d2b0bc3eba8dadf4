#region 作成情報
// テーブル名  ：商品セット
#endregion
namespace Fenroto.Logistics.Customer.Web.Item
{
    using System;
    using System.Collections.Generic;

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
    /// 商品セットの新規登録画面です。
    /// </summary>
	public class 商品セットRegister : BasePage
    {
        #region 画面部品
        protected global::System.Web.UI.WebControls.DropDownList ddl商品セット_構成商品ID;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品セット_構成商品ID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品セット_構成商品ID;
        protected global::System.Web.UI.WebControls.TextBox txt商品セット_数量;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq商品セット_数量;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq商品セット_数量;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
        #endregion

        #region sessionkey
        /// <summary>遷移前のURLキー</summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品セットRegister).FullName);

        /// <summary>遷移前のURLをセッションから取得または設定します。</summary>
        public static string SessionReturnPath
        {
            get { return (string)System.Web.HttpContext.Current.Session[商品セットRegister.SessionKey_ReturnPath]; }
            set { System.Web.HttpContext.Current.Session[商品セットRegister.SessionKey_ReturnPath] = value; }
        }
        #endregion

        #region Eventハンドラ

        #region ページイベント
        /// <summary>ページロード処理を行います。</summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Dropdown binding runs only on the first request; on postbacks the page relies on the
            // items the control kept, so the selection made before pressing a button is still
            // there.
            if (this.IsPostBack)
            {
                // 必要な場合ポストバック時にスクロールポジションを再設定させます。
                MaintainScrollPositionOnPostBack = true;
            }
            else this.SetUpPage();
        }
        #endregion

        #region STEP2イベント

        #region ボタンイベント

        #region 登録ボタン
        /// <summary>
        /// 登録ボタンを押下時
        /// </summary>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Covers the required-field validators for the component item and the quantity, so
            // nothing is added to the list when either is left empty.
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                // Turned off on error so the page does not restore the old scroll position and the
                // message and validator callouts are seen.
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }



            //商品.商品セットListにAddしなおしてJumpTo先に移る
            商品List.Session商品VO.商品セットList.Add(this.CreateVO());
            // The new row has just been appended to the 商品セットList of the 商品 VO held in session by
            // 商品List, so the target page works from that in-memory list. Nothing is written to the
            // database here. The same jump target "Set" is used by the back button, so both routes
            // return to the same place.
            new PageTransfer(SessionReturnPath).SetJumpTo("Set").Redirect();
        }
        #endregion

        #region リセットボタン
        /// <summary>
        /// リセットボタン押下時
        /// </summary>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // An empty string matches the blank item inserted at index 0 by SetUpPage. Without
            // that item, assigning a value not in the list would throw
            // ArgumentOutOfRangeException.
            this.ddl商品セット_構成商品ID.SelectedValue = string.Empty;
            this.txt商品セット_数量.Text = string.Empty;
        }
        #endregion

        #region 戻るボタン
        /// <summary>
        /// 戻るボタン押下時
        /// </summary>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Leaves without touching the session VO's 商品セットList, so whatever was entered on this
            // page is dropped.
            new PageTransfer(SessionReturnPath).SetJumpTo("Set").Redirect();
        }
        #endregion

        #endregion

        #endregion

        #region STEP2処理
        /// <summary>
        /// STEP2の描画処理を行います。
        /// </summary>
        private void SetUpPage()
        {
            // Every 商品 returned here becomes a choice for the component item. The display text is
            // 商品名 and the posted value is 商品ID.
            List<商品LVO> 商品LVOList = new 商品Logic(SessionLoginUser).Get商品LVOList(null, null, null, 0, true);
            this.ddl商品セット_構成商品ID.DataTextField = "商品名";
            this.ddl商品セット_構成商品ID.DataValueField = "商品ID";
            this.ddl商品セット_構成商品ID.DataSource = 商品LVOList;
            this.ddl商品セット_構成商品ID.DataBind();
            // Inserts a blank entry with empty text and value, so nothing is chosen at first and
            // the required validator fails until a real item is picked.
            this.ddl商品セット_構成商品ID.Items.Insert(0, new System.Web.UI.WebControls.ListItem());


        }
        #region クリエイトVO
        /// <summary>
        /// 画面項目の入力チェック後DBに登録するVOを作成します。
        /// </summary>
        private 商品セットVO CreateVO()
        {
            // VOの宣言
            var VO = new 商品セットVO();

            // The selected 商品ID becomes 構成商品ID. The blank first item yields an empty value, but
            // validation has already rejected that case.
            VO.構成商品ID = GeneratorUtil.ToStringValue(this.ddl商品セット_構成商品ID.SelectedValue);
            // The validator only checks that the box is not empty, so the text goes straight to
            // GeneratorUtil.ToIntValue for conversion.
            VO.数量 = GeneratorUtil.ToIntValue(this.txt商品セット_数量.Text);
            return VO;
        }
        #endregion

        #endregion

        #endregion
    }
}
