// The 商品JASC row (archive media, ItemGarsavo) of a product: 1:1 by 商品ID, saved with the product.
using Fenroto.Common.Data.Generator;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 商品VO
    {
        public 商品JASCVO 商品JASC { get { return Get<商品JASCVO>(); } set { Set(value); } }
        public bool Has商品JASC { get { return Has("商品JASC"); } }
    }

    public partial class 商品CVO
    {
        public 商品JASCCVO 商品JASC { get { return Get<商品JASCCVO>(); } set { Set(value); } }
    }

    public partial class 商品DAO
    {
        public 商品JASCDAO Join商品JASC(bool useLeftJoin = false, string alias = null) { return Join<商品JASCDAO>(useLeftJoin, alias); }
        public 商品JASCDAO LeftOuterJoin商品JASC(bool withName = false, string alias = null) { return Join<商品JASCDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品Logic
    {
        /// <summary>Registers the product with its 商品JASC row, price, reorder point, keywords, set and images (ItemGarsavo).</summary>
        public 商品VO Register(商品VO vo)
        {
            return Register(vo, true);
        }
    }
}
