using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 商品DAO
    {
        /// <summary>Joins the price row into the VO's 商品単価 (empty when there is none).</summary>
        public 商品単価DAO LeftOuterJoin商品単価()
        {
            return Join<商品単価DAO>(true, null);
        }

        /// <summary>Joins the reorder point row into the VO's 商品発注点 (empty when there is none).</summary>
        public 商品発注点DAO LeftOuterJoin商品発注点()
        {
            return Join<商品発注点DAO>(true, null);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品Logic
    {
        public List<商品LVO> Get商品LVOList(商品CVO cvo, SortInfo sortInfo, int? maxRows, int startRow, Join join)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>Registers the product, shown (表示 "1") unless set, with its price, reorder point, keywords, set and images.</summary>
        public new 商品VO Register(商品VO vo, bool withChildren = false)
        {
            if (!vo.表示.HasValue) vo.表示 = "1";
            return base.Register(vo, withChildren);
        }

        /// <summary>Saves the product with its price, reorder point, keywords, set and images as the VO holds them.</summary>
        public void 修正(商品VO vo, string 商品ID)
        {
            ModifyByPK(vo, 商品ID, true);
        }

        /// <summary>Deletes the product with its price, reorder point, keywords, set and images.</summary>
        public void 削除(string 商品ID, object unused)
        {
            DeleteByPK(商品ID, unused, true);
        }
    }
}
