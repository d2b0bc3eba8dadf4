/*
 * Moves order search conditions between the screen and a 注文CVO in both directions. Every date
 * range is stored with an exclusive upper bound one day after the entered To date, and SetUpData
 * takes that day off again. Text boxes map to LikeMiddle, and code lists and the customer dropdown
 * map to Equal.
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Order
{
    public partial class 注文Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(注文CVO cvo)
        {
            txt注文_注文コード.Text = cvo.注文コード.LikeMiddle;
            txt注文_出荷_出荷伝票_伝票番号.Text = cvo.出荷.出荷伝票.伝票番号.LikeMiddle;
            cdl注文_注文区分.SelectedValue = cvo.注文区分.Equal;
            mdx注文_注文日From.Value = cvo.注文日.GreaterEqual;
            // Less is one day past the last included day: Less 2021-03-11 shows To 2021-03-10;
            // `?.` keeps an open bound null.
            mdx注文_注文日To.Value = cvo.注文日.Less?.AddDays(-1);
            mdx注文_配達指定日From.Value = cvo.配達指定日.GreaterEqual;
            mdx注文_配達指定日To.Value = cvo.配達指定日.Less?.AddDays(-1);
            mdx注文_出荷_出荷日From.Value = cvo.出荷.出荷日.GreaterEqual;
            mdx注文_出荷_出荷日To.Value = cvo.出荷.出荷日.Less?.AddDays(-1);
            txt注文_注文ユーザ_姓.Text = cvo.注文ユーザ.姓.LikeMiddle;
            txt注文_注文ユーザ_名.Text = cvo.注文ユーザ.名.LikeMiddle;
            cdl注文_ステータス.SelectedValue = cvo.ステータス.Equal;
            txt注文荷届先_荷届先名.Text = cvo.注文荷届先.荷届先名.LikeMiddle;
            txt注文荷届先_電話番号.Text = cvo.注文荷届先.電話番号.LikeMiddle;
            txt注文荷届先_メールアドレス.Text = cvo.注文荷届先.メールアドレス.LikeMiddle;
            // A null condition becomes string.Empty here, so the dropdown selects its empty-valued
            // item.
            ddl注文荷届先_得意先ID.SelectedValue = cvo.注文荷届先.得意先ID.Equal ?? string.Empty;
            txt注文依頼主_依頼主名.Text = cvo.注文依頼主.依頼者名.LikeMiddle;
            txt注文依頼主_電話番号.Text = cvo.注文依頼主.電話番号.LikeMiddle;
            txt注文依頼主_メールアドレス.Text = cvo.注文依頼主.メールアドレス.LikeMiddle;
            txt注文_注文明細_商品_商品コード.Text = cvo.注文明細.商品.商品コード.LikeMiddle;
            txt注文_注文明細_商品_商品名.Text = cvo.注文明細.商品.商品名.LikeMiddle;
            txt注文_注文明細_商品_型番.Text = cvo.注文明細.商品.型番.LikeMiddle;
            txt注文_注文明細_商品_JANコード.Text = cvo.注文明細.商品.JANコード.LikeMiddle;
            txt注文_注文明細_汎用1.Text = cvo.注文明細.汎用1.LikeMiddle;
        }

        /// <summary>
        /// 画面から検索条件を作成します。(texts match in part; a date range includes its last day)
        /// </summary>
        private 注文CVO CreateCVO()
        {
            var cvo = new 注文CVO();
            cvo.注文コード.LikeMiddle = StringUtil.TrimToNull(txt注文_注文コード.Text);
            cvo.出荷.出荷伝票.伝票番号.LikeMiddle = StringUtil.TrimToNull(txt注文_出荷_出荷伝票_伝票番号.Text);
            cvo.注文区分.Equal = StringUtil.TrimToNull(cdl注文_注文区分.SelectedValue);
            cvo.注文日.GreaterEqual = mdx注文_注文日From.Value;
            // To 2021-03-10 becomes Less 2021-03-11, so the entered day is covered in full; the
            // same step applies to the two date pairs below.
            cvo.注文日.Less = mdx注文_注文日To.Value?.AddDays(1);
            cvo.配達指定日.GreaterEqual = mdx注文_配達指定日From.Value;
            cvo.配達指定日.Less = mdx注文_配達指定日To.Value?.AddDays(1);
            cvo.出荷.出荷日.GreaterEqual = mdx注文_出荷_出荷日From.Value;
            cvo.出荷.出荷日.Less = mdx注文_出荷_出荷日To.Value?.AddDays(1);
            cvo.注文ユーザ.姓.LikeMiddle = StringUtil.TrimToNull(txt注文_注文ユーザ_姓.Text);
            cvo.注文ユーザ.名.LikeMiddle = StringUtil.TrimToNull(txt注文_注文ユーザ_名.Text);
            cvo.ステータス.Equal = StringUtil.TrimToNull(cdl注文_ステータス.SelectedValue);
            cvo.注文荷届先.荷届先名.LikeMiddle = StringUtil.TrimToNull(txt注文荷届先_荷届先名.Text);
            cvo.注文荷届先.電話番号.LikeMiddle = StringUtil.TrimToNull(txt注文荷届先_電話番号.Text);
            cvo.注文荷届先.メールアドレス.LikeMiddle = StringUtil.TrimToNull(txt注文荷届先_メールアドレス.Text);
            cvo.注文荷届先.得意先ID.Equal = StringUtil.TrimToNull(ddl注文荷届先_得意先ID.SelectedValue);
            // The box named 依頼主名 feeds the 依頼者名 field; SetUpData uses the same pairing.
            cvo.注文依頼主.依頼者名.LikeMiddle = StringUtil.TrimToNull(txt注文依頼主_依頼主名.Text);
            cvo.注文依頼主.電話番号.LikeMiddle = StringUtil.TrimToNull(txt注文依頼主_電話番号.Text);
            cvo.注文依頼主.メールアドレス.LikeMiddle = StringUtil.TrimToNull(txt注文依頼主_メールアドレス.Text);
            // These conditions go on the order's detail lines and their product.
            cvo.注文明細.商品.商品コード.LikeMiddle = StringUtil.TrimToNull(txt注文_注文明細_商品_商品コード.Text);
            cvo.注文明細.商品.商品名.LikeMiddle = StringUtil.TrimToNull(txt注文_注文明細_商品_商品名.Text);
            cvo.注文明細.商品.型番.LikeMiddle = StringUtil.TrimToNull(txt注文_注文明細_商品_型番.Text);
            cvo.注文明細.商品.JANコード.LikeMiddle = StringUtil.TrimToNull(txt注文_注文明細_商品_JANコード.Text);
            cvo.注文明細.汎用1.LikeMiddle = StringUtil.TrimToNull(txt注文_注文明細_汎用1.Text);
            return cvo;
        }
    }
}
