/*
 * Moves return search conditions between the screen and a 返品CVO. The return's own conditions sit
 * on 返品CVO itself. The order conditions sit on the order nested under 返品対象出荷.出荷, and they use the
 * same controls and mappings as the order search screen. Date ranges follow the same one-day shift
 * between the To box and the exclusive Less bound.
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Return
{
    public partial class 返品Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。(date To boxes show the day before the stored exclusive bound)
        /// </summary>
        private void SetUpData(返品CVO 返品CVO)
        {
            // A local alias shortens every path into the nested order conditions.
            注文CVO 注文 = 返品CVO.返品対象出荷.出荷.注文;
            cdl返品_返品理由.SelectedValue = 返品CVO.返品理由.Equal;
            cdl返品_ステータス.SelectedValue = 返品CVO.ステータス.Equal;
            txt返品_備考.Text = 返品CVO.備考.LikeMiddle;
            mdx返品_返品日From.Value = 返品CVO.返品日.GreaterEqual;
            // Less 2021-03-11 shows To 2021-03-10; a missing bound stays null through `?.`.
            mdx返品_返品日To.Value = 返品CVO.返品日.Less?.AddDays(-1);
            txt注文_注文コード.Text = 注文.注文コード.LikeMiddle;
            txt注文_出荷_出荷伝票_伝票番号.Text = 注文.出荷.出荷伝票.伝票番号.LikeMiddle;
            cdl注文_注文区分.SelectedValue = 注文.注文区分.Equal;
            mdx注文_注文日From.Value = 注文.注文日.GreaterEqual;
            mdx注文_注文日To.Value = 注文.注文日.Less?.AddDays(-1);
            mdx注文_配達指定日From.Value = 注文.配達指定日.GreaterEqual;
            mdx注文_配達指定日To.Value = 注文.配達指定日.Less?.AddDays(-1);
            mdx注文_出荷_出荷日From.Value = 注文.出荷.出荷日.GreaterEqual;
            mdx注文_出荷_出荷日To.Value = 注文.出荷.出荷日.Less?.AddDays(-1);
            txt注文_注文ユーザ_姓.Text = 注文.注文ユーザ.姓.LikeMiddle;
            txt注文_注文ユーザ_名.Text = 注文.注文ユーザ.名.LikeMiddle;
            cdl注文_ステータス.SelectedValue = 注文.ステータス.Equal;
            txt注文荷届先_荷届先名.Text = 注文.注文荷届先.荷届先名.LikeMiddle;
            txt注文荷届先_電話番号.Text = 注文.注文荷届先.電話番号.LikeMiddle;
            txt注文荷届先_メールアドレス.Text = 注文.注文荷届先.メールアドレス.LikeMiddle;
            // The stored value is assigned as it is, including null.
            ddl注文荷届先_得意先ID.SelectedValue = 注文.注文荷届先.得意先ID.Equal;
            txt注文依頼主_依頼主名.Text = 注文.注文依頼主.依頼者名.LikeMiddle;
            txt注文依頼主_電話番号.Text = 注文.注文依頼主.電話番号.LikeMiddle;
            txt注文依頼主_メールアドレス.Text = 注文.注文依頼主.メールアドレス.LikeMiddle;
            txt注文_注文明細_商品_商品コード.Text = 注文.注文明細.商品.商品コード.LikeMiddle;
            txt注文_注文明細_商品_商品名.Text = 注文.注文明細.商品.商品名.LikeMiddle;
            txt注文_注文明細_商品_型番.Text = 注文.注文明細.商品.型番.LikeMiddle;
            txt注文_注文明細_商品_JANコード.Text = 注文.注文明細.商品.JANコード.LikeMiddle;
            txt注文_注文明細_汎用1.Text = 注文.注文明細.汎用1.LikeMiddle;
        }

        /// <summary>
        /// 画面から検索条件を作成します。The order criteria go to the order of the returned shipment.
        /// </summary>
        private 返品CVO CreateCVO()
        {
            返品CVO CVO = new 返品CVO();
            // The alias points at the order object already nested in the new CVO, so everything
            // set through 注文 below is returned inside CVO.
            注文CVO 注文 = CVO.返品対象出荷.出荷.注文;
            CVO.返品理由.Equal = cdl返品_返品理由.SelectedValue.TrimToNull();
            CVO.ステータス.Equal = cdl返品_ステータス.SelectedValue.TrimToNull();
            CVO.備考.LikeMiddle = txt返品_備考.Text.TrimToNull();
            CVO.返品日.GreaterEqual = mdx返品_返品日From.Value;
            // Adding a day makes the To date inclusive: To 2021-03-10 becomes Less 2021-03-11.
            CVO.返品日.Less = mdx返品_返品日To.Value?.AddDays(1);
            注文.注文コード.LikeMiddle = txt注文_注文コード.Text.TrimToNull();
            注文.出荷.出荷伝票.伝票番号.LikeMiddle = txt注文_出荷_出荷伝票_伝票番号.Text.TrimToNull();
            注文.注文区分.Equal = cdl注文_注文区分.SelectedValue.TrimToNull();
            注文.注文日.GreaterEqual = mdx注文_注文日From.Value;
            // The three order date pairs follow the same rule: the From date is the lower bound
            // and To plus one day is the exclusive bound.
            注文.注文日.Less = mdx注文_注文日To.Value?.AddDays(1);
            注文.配達指定日.GreaterEqual = mdx注文_配達指定日From.Value;
            注文.配達指定日.Less = mdx注文_配達指定日To.Value?.AddDays(1);
            注文.出荷.出荷日.GreaterEqual = mdx注文_出荷_出荷日From.Value;
            注文.出荷.出荷日.Less = mdx注文_出荷_出荷日To.Value?.AddDays(1);
            注文.注文ユーザ.姓.LikeMiddle = txt注文_注文ユーザ_姓.Text.TrimToNull();
            注文.注文ユーザ.名.LikeMiddle = txt注文_注文ユーザ_名.Text.TrimToNull();
            注文.ステータス.Equal = cdl注文_ステータス.SelectedValue.TrimToNull();
            注文.注文荷届先.荷届先名.LikeMiddle = txt注文荷届先_荷届先名.Text.TrimToNull();
            注文.注文荷届先.電話番号.LikeMiddle = txt注文荷届先_電話番号.Text.TrimToNull();
            注文.注文荷届先.メールアドレス.LikeMiddle = txt注文荷届先_メールアドレス.Text.TrimToNull();
            注文.注文荷届先.得意先ID.Equal = ddl注文荷届先_得意先ID.SelectedValue.TrimToNull();
            // The box named 依頼主名 feeds the 依頼者名 field, matching the pairing in SetUpData.
            注文.注文依頼主.依頼者名.LikeMiddle = txt注文依頼主_依頼主名.Text.TrimToNull();
            注文.注文依頼主.電話番号.LikeMiddle = txt注文依頼主_電話番号.Text.TrimToNull();
            注文.注文依頼主.メールアドレス.LikeMiddle = txt注文依頼主_メールアドレス.Text.TrimToNull();
            注文.注文明細.商品.商品コード.LikeMiddle = txt注文_注文明細_商品_商品コード.Text.TrimToNull();
            注文.注文明細.商品.商品名.LikeMiddle = txt注文_注文明細_商品_商品名.Text.TrimToNull();
            注文.注文明細.商品.型番.LikeMiddle = txt注文_注文明細_商品_型番.Text.TrimToNull();
            注文.注文明細.商品.JANコード.LikeMiddle = txt注文_注文明細_商品_JANコード.Text.TrimToNull();
            注文.注文明細.汎用1.LikeMiddle = txt注文_注文明細_汎用1.Text.TrimToNull();
            return CVO;
        }
    }
}
