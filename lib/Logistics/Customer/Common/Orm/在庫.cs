// The table family 在庫: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Maps the 在庫 table, holding a stock ID, a 商品ID, a state, four quantity columns and an update
    /// date, and ties each row to a 商品. 在庫LVO can carry the joined 商品 row, and 在庫CVO can nest a
    /// 商品CVO for conditions on it. 在庫DAO offers an inner or left outer join to 商品DAO, and
    /// Base在庫Logic reads rows through GetList and GetByPK.
    /// </summary>
    [Serializable]
    public class Base在庫VO : BaseRow
    {
        public StringValue 在庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 数量, 注文数, 注文可能数 and 注残数 are four independently stored ints. This file does not derive
        /// 注文可能数 or 注残数 from the others, so any agreement among them comes from the code that
        /// writes the row.
        /// </summary>
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注文数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注文可能数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注残数 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 在庫VO : Base.Base在庫VO
    {
    }

    [Serializable]
    public partial class 在庫LVO : 在庫VO
    {
        /// <summary>
        /// Holds the joined 商品 row. Has商品 calls Has with the literal string 商品, so renaming the
        /// property also needs that string changed.
        /// </summary>
        public 商品LVO 商品 { get { return Get<商品LVO>(); } set { Set(value); } }
        public bool Has商品 { get { return Has("商品"); } }
    }

    [Serializable]
    public partial class 在庫CVO : BaseCVO
    {
        public StringCondValue 在庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注文数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注文可能数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注残数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// A nested 商品CVO that holds conditions on the joined 商品 row alongside the 在庫 columns
        /// above.
        /// </summary>
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
    }

    public partial class 在庫DAO : BaseDAO<在庫LVO>
    {
        /// <summary>
        /// Joins as an inner join unless useLeftJoin is true. It returns the 商品DAO for the joined
        /// side rather than this DAO.
        /// </summary>
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always asks Join for a left outer join and passes alias through.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(bool withName = false, string alias = null) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// A lone string argument selects this overload, so 商品 is left joined under that alias.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(string alias) { return Join<商品DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base在庫Logic : BaseLogic<在庫VO, 在庫LVO, 在庫CVO, 在庫DAO>
    {
        public Base在庫Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Lists stock rows by forwarding cvo, sortInfo, maxRows, startRow and join to GetList; a
        /// join argument is how 商品 gets filled in.
        /// </summary>
        public List<在庫LVO> Get在庫LVOList(在庫CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one stock row through GetByPK, using a single string id and an optional join.
        /// </summary>
        public 在庫LVO Get在庫LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 在庫Logic : Base.Base在庫Logic
    {
        /// <summary>
        /// Lets callers omit dbUtil, in which case null is passed on to the base constructor.
        /// </summary>
        public 在庫Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
