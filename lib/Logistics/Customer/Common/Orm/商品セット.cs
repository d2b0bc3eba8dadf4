// The table family 商品セット: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
using System;
using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.CondValue;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm.Base
{
    /// <summary>
    /// Maps the 商品セット table, where each row gives a 商品ID, a 構成商品ID and a 数量, and ties 構成商品ID to a
    /// 商品 row. 商品セットLVO can carry that 商品 as 構成商品, and 商品セットCVO can hold conditions on it. 商品セットDAO
    /// offers an inner or left outer join to 商品DAO. Base商品セットLogic adds a lookup of every row
    /// sharing one 商品ID through GetListBy.
    /// </summary>
    [Serializable]
    public class Base商品セットVO : BaseRow
    {
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 構成商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品セットVO : Base.Base商品セットVO
    {
    }

    [Serializable]
    public partial class 商品セットLVO : 商品セットVO
    {
        /// <summary>
        /// The Relation attribute names 構成商品ID on this row and 商品ID as the columns that tie this
        /// member to 商品.
        /// </summary>
        [Relation("構成商品ID", "商品ID")] public 商品LVO 構成商品 { get { return Get<商品LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has is called with the literal string 構成商品, so renaming the property also needs this
        /// string changed.
        /// </summary>
        public bool Has構成商品 { get { return Has("構成商品"); } }
    }

    [Serializable]
    public partial class 商品セットCVO : BaseCVO
    {
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 構成商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Carries the same Relation pair as the LVO member, so a 商品CVO set here holds conditions
        /// on the 商品 row reached through 構成商品ID.
        /// </summary>
        [Relation("構成商品ID", "商品ID")] public 商品CVO 構成商品 { get { return Get<商品CVO>(); } set { Set(value); } }
    }

    public partial class 商品セットDAO : BaseDAO<商品セットLVO>
    {
        /// <summary>
        /// Joins as an inner join by default; passing true for useLeftJoin gives the same left join
        /// as LeftOuterJoin構成商品. It returns the 商品DAO for the joined side, not this DAO.
        /// </summary>
        public 商品DAO Join構成商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always asks Join for a left outer join and passes alias through.
        /// </summary>
        public 商品DAO LeftOuterJoin構成商品(bool withName = false, string alias = null) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// Overload for callers that give only an alias: a single string argument selects this one
        /// over the bool overload.
        /// </summary>
        public 商品DAO LeftOuterJoin構成商品(string alias) { return Join<商品DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品セットLogic : BaseLogic<商品セットVO, 商品セットLVO, 商品セットCVO, 商品セットDAO>
    {
        public Base商品セットLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        public List<商品セットLVO> Get商品セットLVOList(商品セットCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 商品セットLVO Get商品セットLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Returns every row whose 商品ID matches value, by passing the column name 商品ID as a string
        /// to GetListBy. The result is an LVOList rather than the List that Get商品セットLVOList
        /// returns.
        /// </summary>
        public LVOList<商品セットLVO, 商品セットVO> Get商品セットLVOListBy商品ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("商品ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品セットLogic : Base.Base商品セットLogic
    {
        public 商品セットLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
