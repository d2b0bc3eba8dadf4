/*
 * Moves stock search conditions between the screen and a 商品CVO in both directions. Unlike the
 * other search screens, every range is stored with both ends inclusive (GreaterEqual / LessEqual),
 * so dates are written back unchanged, with no day shift. Five stock counts share a helper pair
 * that moves one numeric range in each direction.
 */
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.CondValue;
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Stock
{
    public partial class 在庫Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(商品CVO 商品CVO)
        {
            txt商品_商品コード.Text = 商品CVO.商品コード.LikeMiddle;
            txt商品_商品名.Text = 商品CVO.商品名.LikeMiddle;
            txt商品_型番.Text = 商品CVO.型番.LikeMiddle;
            txt商品_JANコード.Text = 商品CVO.JANコード.LikeMiddle;
            ddl商品_カテゴリID.SelectedValue = 商品CVO.カテゴリID.Equal;
            ddl商品_仕入先ID.SelectedValue = 商品CVO.仕入先ID.Equal;
            cddl商品_在庫Ex_状態.SelectedValue = 商品CVO.在庫Ex.状態.Equal;
            SetUpRange(商品CVO.在庫Ex.数量, txt商品_在庫Ex_数量From, txt商品_在庫Ex_数量To);
            SetUpRange(商品CVO.在庫Ex.注文数, txt商品_在庫Ex_注文数From, txt商品_在庫Ex_注文数To);
            SetUpRange(商品CVO.在庫Ex.注文可能数, txt商品_在庫Ex_注文可能数From, txt商品_在庫Ex_注文可能数To);
            SetUpRange(商品CVO.在庫Ex.注残数, txt商品_在庫Ex_注残数From, txt商品_在庫Ex_注残数To);
            SetUpRange(商品CVO.在庫Ex.発注数, txt商品_在庫Ex_発注数From, txt商品_在庫Ex_発注数To);
            mdx商品_在庫Ex_最終入庫日From.Value = 商品CVO.在庫Ex.最終入庫日.GreaterEqual;
            // LessEqual holds the To date exactly as it was entered, so no day is taken off here.
            mdx商品_在庫Ex_最終入庫日To.Value = 商品CVO.在庫Ex.最終入庫日.LessEqual;
            mdx商品_在庫Ex_最終出荷日From.Value = 商品CVO.在庫Ex.最終出荷日.GreaterEqual;
            mdx商品_在庫Ex_最終出荷日To.Value = 商品CVO.在庫Ex.最終出荷日.LessEqual;
        }

        private static void SetUpRange(IntCondValue range, TextBox from, TextBox to)
        {
            // If a bound is a nullable int with no value, ToString gives an empty string, so an
            // open bound shows as a blank box.
            from.Text = range.GreaterEqual.ToString();
            to.Text = range.LessEqual.ToString();
        }

        /// <summary>
        /// 画面から検索条件を作成します。(ranges include both ends)
        /// </summary>
        private 商品CVO CreateCVO()
        {
            商品CVO CVO = new 商品CVO();
            CVO.商品コード.LikeMiddle = StringUtil.TrimToNull(txt商品_商品コード.Text);
            CVO.商品名.LikeMiddle = StringUtil.TrimToNull(txt商品_商品名.Text);
            CVO.型番.LikeMiddle = StringUtil.TrimToNull(txt商品_型番.Text);
            CVO.JANコード.LikeMiddle = StringUtil.TrimToNull(txt商品_JANコード.Text);
            CVO.カテゴリID.Equal = StringUtil.TrimToNull(ddl商品_カテゴリID.SelectedValue);
            CVO.仕入先ID.Equal = StringUtil.TrimToNull(ddl商品_仕入先ID.SelectedValue);
            CVO.在庫Ex.状態.Equal = StringUtil.TrimToNull(cddl商品_在庫Ex_状態.SelectedValue);
            // Each count gets a newly built IntCondValue, which replaces whatever the new 商品CVO
            // held for that field.
            CVO.在庫Ex.数量 = CreateRange(txt商品_在庫Ex_数量From, txt商品_在庫Ex_数量To);
            CVO.在庫Ex.注文数 = CreateRange(txt商品_在庫Ex_注文数From, txt商品_在庫Ex_注文数To);
            CVO.在庫Ex.注文可能数 = CreateRange(txt商品_在庫Ex_注文可能数From, txt商品_在庫Ex_注文可能数To);
            CVO.在庫Ex.注残数 = CreateRange(txt商品_在庫Ex_注残数From, txt商品_在庫Ex_注残数To);
            CVO.在庫Ex.発注数 = CreateRange(txt商品_在庫Ex_発注数From, txt商品_在庫Ex_発注数To);
            CVO.在庫Ex.最終入庫日.GreaterEqual = mdx商品_在庫Ex_最終入庫日From.Value;
            // The To date is stored as entered, since LessEqual already includes it.
            CVO.在庫Ex.最終入庫日.LessEqual = mdx商品_在庫Ex_最終入庫日To.Value;
            CVO.在庫Ex.最終出荷日.GreaterEqual = mdx商品_在庫Ex_最終出荷日From.Value;
            CVO.在庫Ex.最終出荷日.LessEqual = mdx商品_在庫Ex_最終出荷日To.Value;
            return CVO;
        }

        private static IntCondValue CreateRange(TextBox from, TextBox to)
        {
            return new IntCondValue { GreaterEqual = from.Text.ToIntValue(), LessEqual = to.Text.ToIntValue() };
        }
    }
}
