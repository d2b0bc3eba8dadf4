/*
 * Adds to the order list VO a ファイル relation matched on ファイルID, and a DAO join that loads it along
 * with the order.
 */
using Fenroto.Common.Data.Generator;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 注文LVO
    {
        /// <summary>The uploaded file the order came from (注文.ファイルID).</summary>
        [Relation("ファイルID", "ファイルID")] public ファイルLVO ファイル { get { return Get<ファイルLVO>(); } set { Set(value); } }
    }

    public partial class 注文DAO
    {
        /// <summary>
        /// Passing true makes this a left join, so orders with no matching file row are still
        /// returned.
        /// </summary>
        public ファイルDAO LeftOuterJoinファイル() { return Join<ファイルDAO>(true, null); }
    }
}
