/*
 * Builds the conditions for the customer-selection popup from its three search boxes. It always
 * limits the result to rows whose 表示 is "1".
 */
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Common.Controls.SubControls
{
    public partial class ClientSelect
    {
        /// <summary>The popup's conditions: shown customers by code, name and kana (partial match).</summary>
        private 得意先CVO CreateCVO()
        {
            var cvo = new 得意先CVO();
            cvo.得意先コード.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先コード.Text);
            cvo.得意先名.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先名.Text);
            cvo.得意先名カナ.LikeMiddle = StringUtil.TrimToNull(txt得意先_得意先名カナ.Text);
            // Unlike 得意先Search, there is no checkbox here, so hidden customers can never be picked
            // in this popup.
            cvo.表示.Equal = "1";
            return cvo;
        }
    }
}
