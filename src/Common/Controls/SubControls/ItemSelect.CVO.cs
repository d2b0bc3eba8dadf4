/*
 * Builds the product-selection popup's conditions. Product fields come from text boxes and
 * drop-downs, and stock ranges come from From/To box pairs on the nested 在庫 conditions. Number
 * turns each range box into a bound or none. The current Mode can add one extra condition.
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    public partial class ItemSelect
    {
        /// <summary>The popup's conditions on shown products and their stock (in 入庫予定 mode stock-managed ones only).</summary>
        private 商品CVO CreateCVO()
        {
            var cvo = new 商品CVO();
            cvo.仕入先ID.Equal = StringUtil.TrimToNull(ddl商品_仕入先ID.SelectedValue);
            cvo.商品コード.LikeMiddle = StringUtil.TrimToNull(txt商品_商品コード.Text);
            cvo.商品名.LikeMiddle = StringUtil.TrimToNull(txt商品_商品名.Text);
            cvo.商品名カナ.LikeMiddle = StringUtil.TrimToNull(txt商品_商品名カナ.Text);
            cvo.型番.LikeMiddle = StringUtil.TrimToNull(txt商品_型番.Text);
            cvo.JANコード.LikeMiddle = StringUtil.TrimToNull(txt商品_JANコード.Text);
            cvo.カテゴリID.Equal = StringUtil.TrimToNull(ddl商品_カテゴリID.SelectedValue);
            cvo.在庫.状態.Equal = StringUtil.TrimToNull(cddl商品_在庫_状態.SelectedValue);
            // Each From/To pair gives inclusive bounds. For example, From "5" and To "10" gives 5
            // ≤ 数量 ≤ 10. Filling in only From leaves LessEqual null, so only the lower bound
            // applies.
            cvo.在庫.数量.GreaterEqual = Number(txt在庫_数量From.Text);
            cvo.在庫.数量.LessEqual = Number(txt在庫_数量To.Text);
            cvo.在庫.注文数.GreaterEqual = Number(txt在庫_注文数From.Text);
            cvo.在庫.注文数.LessEqual = Number(txt在庫_注文数To.Text);
            cvo.在庫.注文可能数.GreaterEqual = Number(txt在庫_注文可能数From.Text);
            cvo.在庫.注文可能数.LessEqual = Number(txt在庫_注文可能数To.Text);
            cvo.在庫.注残数.GreaterEqual = Number(txt在庫_注残数From.Text);
            cvo.在庫.注残数.LessEqual = Number(txt在庫_注残数To.Text);
            cvo.表示.Equal = "1";
            // This is the only condition that depends on Mode. In other modes, products are not
            // filtered on 在庫管理.
            if (Mode == ModeType.入庫予定) cvo.在庫管理.Equal = "する";
            return cvo;
        }

        /// <summary>The number typed, or null (no condition).</summary>
        private static int? Number(string text)
        {
            int value;
            // int.TryParse returns false on null, empty, non-numeric or out-of-range text. For
            // example, "12" gives 12, while "", "abc" and "99999999999" all give null.
            return int.TryParse(text, out value) ? value : (int?)null;
        }
    }
}
