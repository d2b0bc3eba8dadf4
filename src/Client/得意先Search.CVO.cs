/*
 * Moves 得意先 search conditions between the screen and a 得意先CVO in both directions. CreateCVO reads
 * the text boxes, prefecture list and checkbox into conditions, and SetUpData writes a CVO back
 * onto the same controls so that saved conditions can restore the form. Text fields become
 * partial-match conditions and 都道府県 becomes an exact match.
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Client
{
    public partial class 得意先Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(得意先CVO 得意先CVO)
        {
            // Each control reads the same condition slot that CreateCVO writes, so the two methods
            // must change together.
            txt得意先_得意先コード.Text = 得意先CVO.得意先コード.LikeMiddle;
            txt得意先_得意先名.Text = 得意先CVO.得意先名.LikeMiddle;
            txt得意先_得意先名カナ.Text = 得意先CVO.得意先名カナ.LikeMiddle;
            cdl得意先_都道府県.SelectedValue = 得意先CVO.都道府県.Equal;
            txt得意先_住所1.Text = 得意先CVO.住所1.LikeMiddle;
            txt得意先_電話番号.Text = 得意先CVO.電話番号.LikeMiddle;
            // This is the reverse of the mapping in CreateCVO: a null 表示 condition ticks the box,
            // and "1" leaves it unticked.
            chk得意先_表示.Checked = 得意先CVO.表示.Equal == null;
        }

        /// <summary>
        /// 画面から検索条件を作成します。(unchecked 表示: shown rows only)
        /// </summary>
        private 得意先CVO CreateCVO()
        {
            得意先CVO CVO = new 得意先CVO();
            CVO.得意先コード.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先コード.Text);
            CVO.得意先名.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先名.Text);
            CVO.得意先名カナ.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先名カナ.Text);
            CVO.都道府県.Equal = StringUtil.TrimToNull(cdl得意先_都道府県.SelectedValue);
            CVO.住所1.LikeMiddle = StringUtil.TrimToNull(txt得意先_住所1.Text);
            CVO.電話番号.LikeMiddle = StringUtil.TrimToNull(txt得意先_電話番号.Text);
            // Ticked gives null, meaning no 表示 condition, so every row is listed. Unticked sets
            // "1".
            CVO.表示.Equal = chk得意先_表示.Checked ? null : "1";
            return CVO;
        }
    }
}
