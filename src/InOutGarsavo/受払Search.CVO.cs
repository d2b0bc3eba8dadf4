/*
 * Moves 受払 search conditions between the screen and a 受払CVO. CreateCVO builds them from the form,
 * and SetUpData restores the form from a CVO using the same condition slots. The date range maps
 * to inclusive GreaterEqual/LessEqual bounds. Product fields go through the nested 商品 CVO, and one
 * of them goes further through 商品JASC.
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.InOutGarsavo
{
    public partial class 受払Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(受払CVO 受払CVO)
        {
            cddl受払_受払区分.SelectedValue = 受払CVO.受払区分.Equal;
            // The date boxes take the CVO's date bounds as they are, with no text conversion,
            // matching how CreateCVO reads them back.
            mdx受払_受払日From.Value = 受払CVO.受払日.GreaterEqual;
            mdx受払_受払日To.Value = 受払CVO.受払日.LessEqual;
            txt受払_商品_商品コード.Text = 受払CVO.商品.商品コード.LikeMiddle;
            txt受払_商品_型番.Text = 受払CVO.商品.型番.LikeMiddle;
            txt受払_商品_商品名.Text = 受払CVO.商品.商品名.LikeMiddle;
            // This goes two levels deep: the 副題名 of the product's 商品JASC.
            txt受払_商品_商品JASC_副題名.Text = 受払CVO.商品.商品JASC.副題名.LikeMiddle;
        }

        /// <summary>
        /// 画面から検索条件を作成します。(受払日 To includes its day)
        /// </summary>
        private 受払CVO CreateCVO()
        {
            受払CVO CVO = new 受払CVO();
            CVO.受払区分.Equal = StringUtil.TrimToNull(cddl受払_受払区分.SelectedValue);
            // The date values are not trimmed or converted. An empty From or To passes on the
            // box's own Value as it is.
            CVO.受払日.GreaterEqual = mdx受払_受払日From.Value;
            CVO.受払日.LessEqual = mdx受払_受払日To.Value;
            CVO.商品.商品コード.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_商品コード.Text);
            CVO.商品.型番.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_型番.Text);
            CVO.商品.商品名.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_商品名.Text);
            // This filters movements by a column two relations away, 商品 and then 商品JASC, using a
            // partial match.
            CVO.商品.商品JASC.副題名.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_商品JASC_副題名.Text);
            return CVO;
        }
    }
}
