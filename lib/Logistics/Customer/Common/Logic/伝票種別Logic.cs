using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 伝票種別DAO
    {
        /// <summary>Joins the usage row into the VO's 利用伝票種別 (with its 表示Name).</summary>
        public 利用伝票種別DAO LeftOuterJoin利用伝票種別(bool withName = false)
        {
            return Join<利用伝票種別DAO>(true, null);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 伝票種別Logic
    {
        /// <summary>The carrier's slip types; each one's usage row (empty when not used) carries the slip type's key.</summary>
        public LVOList<伝票種別LVO, 伝票種別VO> Get伝票種別LVOListBy運送事業者ID(string id, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            var list = GetListBy("運送事業者ID", id, sortInfo, join);
            foreach (var t in list) t.利用伝票種別.伝票種別ID = t.伝票種別ID;
            return list;
        }
    }
}
