/*
 * Shows a return's details: on first load it reads the return ID from the query string, loads that
 * return with its shipment, order, requester, delivery address and order amounts, and copies them
 * into the form controls. The return-line grid fills itself in its own Load handler. That handler
 * reads the 返品ID property that Page_Load stored earlier in the same request, so it depends on the
 * page's Load running before its child controls' Load. On postbacks neither the form nor the grid
 * is reloaded. The back button redirects to the return list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Reflection;
using Fenroto.Common.Util;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Return
{
    /// <summary>
    /// 返品Modify ページ
    /// </summary>
    public partial class 返品Modify : BasePage
    {
        #region ページ独自の定数

        /// <summary>
        /// 返品IDクエリー文字列キー
        /// </summary>
        public static readonly string QueryStringKey_返品ID = "ReturnID";

        #endregion ページ独自の定数
        #region プロパティ

        /// <summary>
        /// 返品ID 取得
        /// </summary>
        private string 返品ID { get; set; }

        #endregion プロパティ
        #region イベント

        //==========================================================================================
        /// <summary>
        /// ページロード処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ポストバック時
            if (IsPostBack == true)
            {
                // ポストバック時のスクロール位置を維持
                this.MaintainScrollPositionOnPostBack = true;
            }
            // 初めてのロード時
            else
            {
                // クエリーストリング取得
                this.返品ID = this.Request.QueryString[QueryStringKey_返品ID];
                // エラーの場合
                if (string.IsNullOrEmpty(this.返品ID) == true)
                {
                    // A missing or empty ID shows an error message and returns before SetUpPage
                    // and SetUpData, so every form control stays at its markup default.
                    MessageAjax.SetError("返品IDが指定されていません。管理者に連絡してください。");
                    return;
                }
                // Page setup runs before the data is filled in, so the delivery date box is
                // already disabled when its value is assigned.
                SetUpPage();
                SetUpData(this.返品ID);
            }
        }

        //==========================================================================================
        /// <summary>
        /// 戻るボタンクリック処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // 画面遷移指定
            var pageTransfer = new Fenroto.Common.Web.Util.PageTransfer("返品List.aspx");
            // 遷移
            pageTransfer.Redirect();
        }

        #endregion イベント
        #region 画面制御

        //==========================================================================================
        /// <summary>
        /// ページセットアップ
        /// </summary>
        private void SetUpPage()
        {
            // Set only on the first load. The box stays disabled on postbacks only as far as the
            // control keeps its Enabled state between requests.
            this.mdx注文_配達指定日.Enabled = false;
        }

        //==========================================================================================
        /// <summary>
        /// データセットアップ
        /// </summary>
        /// <param name="返品ID">返品ID</param>
        private void SetUpData(string 返品ID)
        {
            // The filter uses this.返品ID, not the parameter of the same name. Both hold the same
            // value because Page_Load passes the property.
            var logic = new 返品Logic(SessionLoginUser);
            // Only the first row of the result is used. The join delegate controls which related
            // objects are filled, and every property path read below goes through these joins.
            var 返品LVO = logic.Get返品LVOList(
                new 返品CVO()
                {
                    返品ID = this.返品ID,
                },
                null,
                null, 0, true,
                new Base返品Logic.Join(返品DAO =>
                {
                    返品DAO.JoinName();
                    // Follows the return through its target shipment and that shipment's order.
                    // The remaining joins hang off that order.
                    var 注文DAO = 返品DAO.Join返品対象出荷().Join出荷().Join注文();
                    注文DAO.Join注文依頼主();
                    // The customer is joined with an outer join off the delivery address, unlike
                    // the other joins here. It is still read at 得意先名 below.
                    注文DAO.Join注文荷届先().LeftOuterJoin得意先();
                    注文DAO.Join注文金額();
                    注文DAO.Join利用運送事業者();
                    注文DAO.Join利用伝票種別();
                }))[0];
            // Each value is copied by walking the same chain, return → target shipment → shipment
            // → order, then into the joined order child objects.
            this.txt注文_注文コード.Text = 返品LVO.返品対象出荷.出荷.注文.注文コード;
            this.cdl注文_注文区分.SelectedValue = 返品LVO.返品対象出荷.出荷.注文.注文区分;
            this.txt注文_利用運送事業者_顧客運送事業者名.Text = 返品LVO.返品対象出荷.出荷.注文.利用運送事業者.顧客運送事業者名;
            this.txt注文_利用伝票種別_顧客伝票種別名.Text = 返品LVO.返品対象出荷.出荷.注文.利用伝票種別.顧客伝票種別名;
            this.mdx注文_配達指定日.Value = 返品LVO.返品対象出荷.出荷.注文.配達指定日;
            this.txt注文_伝票品名.Text = 返品LVO.返品対象出荷.出荷.注文.伝票品名;
            this.txt注文_伝票備考.Text = 返品LVO.返品対象出荷.出荷.注文.伝票備考;
            this.cdl注文_支払方法.SelectedValue = 返品LVO.返品対象出荷.出荷.注文.支払方法;
            this.crl注文_ギフト区分.SelectedValue = 返品LVO.返品対象出荷.出荷.注文.ギフト区分;
            this.txa注文_備考.Text = 返品LVO.返品対象出荷.出荷.注文.備考;
            this.txt注文依頼主_依頼者名.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.依頼者名;
            // The postcode control takes the two postcode parts as separate properties rather than
            // one string.
            this.pst注文依頼主_郵便番号.郵便番号1 = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.郵便番号1;
            this.pst注文依頼主_郵便番号.郵便番号2 = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.郵便番号2;
            this.cdl注文依頼主_都道府県.SelectedValue = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.都道府県;
            this.txt注文依頼主_住所1.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.住所1;
            this.txt注文依頼主_住所2.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.住所2;
            this.txt注文依頼主_住所3.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.住所3;
            this.txt注文依頼主_電話番号.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.電話番号;
            this.txt注文依頼主_FAX番号.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.FAX番号;
            this.txt注文依頼主_メールアドレス.Text = 返品LVO.返品対象出荷.出荷.注文.注文依頼主.メールアドレス;
            this.txt注文荷届先_得意先_得意先名.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.得意先.得意先名;
            this.txt注文荷届先_荷届先名.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.荷届先名;
            this.pst注文荷届先_郵便番号.郵便番号1 = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.郵便番号1;
            this.pst注文荷届先_郵便番号.郵便番号2 = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.郵便番号2;
            this.cdl注文荷届先_都道府県.SelectedValue = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.都道府県;
            this.txt注文荷届先_住所1.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.住所1;
            this.txt注文荷届先_住所2.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.住所2;
            this.txt注文荷届先_住所3.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.住所3;
            this.txt注文荷届先_電話番号.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.電話番号;
            this.txt注文荷届先_FAX番号.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.FAX番号;
            this.txt注文荷届先_メールアドレス.Text = 返品LVO.返品対象出荷.出荷.注文.注文荷届先.メールアドレス;
            // Amounts use plain ToString() with no grouping, so 12345 shows as "12345". The grid
            // quantities below use "N0" instead.
            this.txt注文金額_明細合計.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.明細合計.ToString();
            this.txt注文金額_送料.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.送料.ToString();
            this.txt注文金額_手数料.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.手数料.ToString();
            this.txt注文金額_調整.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.調整.ToString();
            this.txt注文金額_消費税.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.消費税.ToString();
            this.txt注文金額_合計.Text = 返品LVO.返品対象出荷.出荷.注文.注文金額.合計.ToString();
        }

        #endregion 画面制御
        #region コントロールイベント

        //==========================================================================================
        /// <summary>
        /// DataGrid Load
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        protected void dgd返品明細List_Load(object sender, EventArgs e)
        {
            //ポストバック
            if (IsPostBack == true)
            {
                // On postback the grid is not rebound. Its rows must come back from the grid's own
                // view state.
                return;
            }
            //初回読込
            Create返品明細List();
        }

        #endregion コントロールイベント
        #region クラス

        /// <summary>
        /// 返品明細データクラス
        /// </summary>
        private class 返品明細Data
        {
            //--------------------
            // 列
            //--------------------

            ///返品明細_出荷明細_注文明細_汎用1 取得設定
            public string 返品明細_出荷明細_注文明細_汎用1 { get; set; }
            ///返品明細_出荷明細_注文明細_商品_商品コード 取得設定
            public string 返品明細_出荷明細_注文明細_商品_商品コード { get; set; }
            ///返品明細_出荷明細_注文明細_商品_商品名 取得設定
            public string 返品明細_出荷明細_注文明細_商品_商品名 { get; set; }
            ///返品明細_出荷明細_注文明細_数量 取得設定
            public string 返品明細_出荷明細_注文明細_数量 { get; set; }
            ///返品明細_数量 取得設定
            public string 返品明細_数量 { get; set; }
            ///返品明細_状態Name_名称値1 取得設定
            public string 返品明細_状態Name_名称値1 { get; set; }
        }
        /// <summary>
        /// Loads the lines of the current return and flattens each one into a 返品明細Data row of
        /// strings, so the grid binds only to simple properties. It also writes the line count to
        /// the count label.
        /// </summary>
        private void Create返品明細List()
        {
            //-------------------------
            // 一覧データ取得
            //-------------------------

            var logic = new 返品明細Logic(SessionLoginUser);
            // The filter is the page's 返品ID property, which Page_Load set earlier in the same
            // request.
            System.Collections.Generic.List<返品明細LVO> returns = logic.Get返品明細LVOListBy返品ID(
                                返品ID,
                                null,
                                true,
                                new Base返品明細Logic.Join(返品明細DAO =>
                                {
                                    返品明細DAO.JoinName();
                                    // The parent return is joined as a left join, while shipment
                                    // line, order line and product use the default join.
                                    返品明細DAO.Join返品(useLeftJoin: true);
                                    返品明細DAO.Join出荷明細().Join注文明細().Join商品();
                                }));


            // The count shown is the number of lines the query returned, and it is set before the
            // rows are built.
            this.lbl返品明細AllCount.Text = returns.Count.ToString();
            var datas = new List<返品明細Data>();
            for (int I = 0; I < returns.Count; I++)
            {
                返品明細LVO byReturn明細LVO = returns[I];
                返品明細Data byReturn明細Data = new 返品明細Data();
                byReturn明細Data.返品明細_出荷明細_注文明細_汎用1 = byReturn明細LVO.出荷明細.注文明細.汎用1;
                byReturn明細Data.返品明細_出荷明細_注文明細_商品_商品コード = byReturn明細LVO.出荷明細.注文明細.商品.商品コード;
                byReturn明細Data.返品明細_出荷明細_注文明細_商品_商品名 = byReturn明細LVO.出荷明細.注文明細.商品.商品名;
                // "N0" formats with group separators and no decimals, so 1234 becomes "1,234"
                // under a culture that groups by comma.
                byReturn明細Data.返品明細_出荷明細_注文明細_数量 = byReturn明細LVO.出荷明細.注文明細.数量.ToString("N0");
                byReturn明細Data.返品明細_数量 = byReturn明細LVO.数量.ToString("N0");
                // The row property 返品明細_状態Name_名称値1 receives the status name's 名称値2 value.
                byReturn明細Data.返品明細_状態Name_名称値1 = byReturn明細LVO.状態Name.名称値2;
                datas.Add(byReturn明細Data);

            }
            // The grid binds to the list of flattened rows, so data-bound columns refer to
            // 返品明細Data property names.
            this.dgd返品明細List.DataSource = datas;
            //データバインドする
            this.dgd返品明細List.DataBind();
        }
        #endregion クラス

    }
}
