/*
 * Renders one order's summary as an HTML fragment in a label, using the order ID taken from the
 * "OrderId" query parameter. The order is loaded together with its requester, amounts, slip type
 * and delivery time slot. Its detail lines are then loaded with their products. Each line and the
 * totals are appended to a StringBuilder. Text fields are HTML-encoded through Html, while dates
 * and amounts are formatted directly.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Fenroto.Logistics.Customer.Web.Common.Pages
{
    public partial class OrderInfo : System.Web.UI.Page
    {
        /// <summary>
        /// Query-string parameter name read in Page_Load.
        /// </summary>
        public static string QuesyStringKey_注文ID = "OrderId";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // This is null when the parameter is absent. The value is passed on unchanged.
                string id = Request.QueryString[QuesyStringKey_注文ID];
                SetUpPage(id);
            }
        }

        private void SetUpPage(string 注文ID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            Fenroto.Logistics.Customer.Common.Logic.注文Logic l注文Logic = new Fenroto.Logistics.Customer.Common.Logic.注文Logic(BasePage.SessionLoginUser, null);
            // The lambda adds the joins that fill 注文依頼主, 注文金額, 利用伝票種別 and 配達指定時間帯 on the returned
            // LVO. All of them are read below.
            Fenroto.Logistics.Customer.Common.Orm.注文LVO l注文LVO = l注文Logic.Get注文LVO(注文ID,true,
                (注文DAO) => {
                    (注文DAO).Join注文依頼主(false);
                    (注文DAO).LeftOuterJoin注文金額(false);
                    (注文DAO).Join利用伝票種別(false);
                    (注文DAO).LeftOuterJoin配達指定時間帯(false);
                });
            sb.AppendLine(string.Format("注文コード [ {0} ]<br />", Html(l注文LVO.注文コード)));
            sb.AppendLine(string.Format("<br />"));
            sb.AppendLine(string.Format("お名前：{0} 様 <br />", Html(l注文LVO.注文依頼主.依頼者名)));
            sb.AppendLine(string.Format("ご注文日：{0}<br />", l注文LVO.注文日.ToString("yyyy/MM/dd")));
            sb.AppendLine(string.Format("お支払方法：{0}<br />", Html(l注文LVO.利用伝票種別.顧客伝票種別名)));
            sb.AppendLine(string.Format("E-Mail：{0}<br />", Html(l注文LVO.注文依頼主.メールアドレス)));
            sb.AppendLine(string.Format("<br />"));
            sb.AppendLine(string.Format("ご注文内容： <br />"));

            Fenroto.Logistics.Customer.Common.Logic.注文明細Logic l注文明細Logic = new Fenroto.Logistics.Customer.Common.Logic.注文明細Logic(BasePage.SessionLoginUser, null);
            System.Collections.Generic.List<Fenroto.Logistics.Customer.Common.Orm.注文明細LVO> l注文明細LVO = l注文明細Logic.Get注文明細LVOListBy注文ID(注文ID, null, true,
                (注文明細DAO) => {
                    (注文明細DAO).Join商品(false);
                });

            for(int i = 0; i < l注文明細LVO.Count;i++)
            {
                Fenroto.Logistics.Customer.Common.Orm.注文明細LVO VO = l注文明細LVO[i];
                // "\\{3}" emits a backslash before the price. For example, 汎用1 "X", code "C1",
                // name "N", price 1200 and quantity 2 give "X ／ C1 ／ N ／ \1200 ／ 2点<br />".
                sb.AppendLine(string.Format("{0} ／ {1} ／ {2} ／ \\{3} ／ {4}点<br />", Html(VO.汎用1), Html(VO.商品.商品コード), Html(VO.商品.商品名), Html(VO.販売単価), Html(VO.数量)));
            }

            sb.AppendLine(string.Format("<br />"));
            // This counts detail rows, not summed quantities. Two lines with quantities 2 and 3
            // show 2点.
            sb.AppendLine(string.Format("お買い上げ点数：{0}点 <br />", l注文明細LVO.Count));
            sb.AppendLine(string.Format("商品代金合計：￥{0}<br />", l注文LVO.注文金額.明細合計));
            sb.AppendLine(string.Format("送料：￥{0}<br />", l注文LVO.注文金額.送料));
            sb.AppendLine(string.Format("代引手数料：￥{0}<br />", l注文LVO.注文金額.手数料));
            sb.AppendLine(string.Format("合計支払額：￥{0}<br />", l注文LVO.注文金額.合計));
            if (l注文LVO.配達指定日.HasValue)
            {
                sb.AppendLine(string.Format("お届け指定：{0} {1} <br />", l注文LVO.配達指定日.ToString("yyyy/MM/dd"), Html(l注文LVO.配達指定時間帯.配達指定時間帯名)));
            }
            else
            {
                sb.AppendLine(string.Format("お届け指定：{0} {1} <br />", l注文LVO.配達指定日.ToString("yyyy/MM/dd"), Html(l注文LVO.配達指定時間帯.配達指定時間帯名)));
            }
            // Label.Text is rendered without encoding, which is why every text value goes through
            // Html first.
            this.lbl注文情報.Text = sb.ToString();
        }

        /// <summary>
        /// A null value stays null, and string.Format renders null as an empty string.
        /// </summary>
        private static string Html(object value)
        {
            return value == null ? null : HttpUtility.HtmlEncode(value.ToString());
        }
    }
}
