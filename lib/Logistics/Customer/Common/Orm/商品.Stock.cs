using Fenroto.Common.Data.Generator;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    /// <summary>The product's stock per state (在庫Ex), joined for the stock pages.</summary>
    public partial class 商品LVO
    {
        public 在庫ExLVO 在庫Ex { get { return Get<在庫ExLVO>(); } set { Set(value); } }
    }

    public partial class 商品CVO
    {
        public 在庫ExCVO 在庫Ex { get { return Get<在庫ExCVO>(); } set { Set(value); } }
    }

    public partial class 商品DAO
    {
        public 在庫ExDAO LeftOuterJoin在庫Ex(bool withName = false, string alias = null) { return Join<在庫ExDAO>(true, alias); }
    }
}
