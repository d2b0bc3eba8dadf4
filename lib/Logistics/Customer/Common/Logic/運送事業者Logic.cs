namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 運送事業者DAO
    {
        /// <summary>Joins the customer's usage row into the VO's 利用運送事業者 (empty when the carrier is not used).</summary>
        public 利用運送事業者DAO LeftOuterJoin利用運送事業者()
        {
            return Join<利用運送事業者DAO>(true, null);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 運送事業者Logic
    {
        /// <summary>
        /// The carrier; a usage row not stored yet comes back keyed to the carrier and unused ("0"),
        /// so that the edits made on it are kept with the carrier.
        /// </summary>
        public new Orm.運送事業者LVO Get運送事業者LVO(string id, bool isLazy = true, Join join = null)
        {
            var vo = GetByPK(id, join);
            if (!vo.Has利用運送事業者)
            {
                vo.利用運送事業者.運送事業者ID = id;
                vo.利用運送事業者.表示 = "0";
            }
            return vo;
        }
    }
}
