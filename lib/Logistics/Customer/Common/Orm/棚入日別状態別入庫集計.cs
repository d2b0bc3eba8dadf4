// The table family 棚入日別状態別入庫集計: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row class with six columns: its own key, the 棚入日 date, the 入庫ID and 商品ID strings, the 状態
    /// string and the 数量 count.
    /// </summary>
    [Serializable]
    public class Base棚入日別状態別入庫集計VO : BaseRow
    {
        public StringValue 棚入日別状態別入庫集計ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 棚入日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 入庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 棚入日別状態別入庫集計VO : Base.Base棚入日別状態別入庫集計VO
    {
    }

    [Serializable]
    public partial class 棚入日別状態別入庫集計LVO : 棚入日別状態別入庫集計VO
    {
        /// <summary>
        /// 商品 and 入庫 hold joined rows and are named after the 商品ID and 入庫ID columns. Each Has
        /// method passes its property's own name as a string literal, so a rename has to change
        /// both the property and the literal.
        /// </summary>
        public 商品LVO 商品 { get { return Get<商品LVO>(); } set { Set(value); } }
        public bool Has商品 { get { return Has("商品"); } }
        public 入庫LVO 入庫 { get { return Get<入庫LVO>(); } set { Set(value); } }
        public bool Has入庫 { get { return Has("入庫"); } }
        /// <summary>
        /// 状態Name is a 名称VO named after the 状態 column. Unlike 商品 and 入庫, it has no Has check.
        /// </summary>
        public 名称VO 状態Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 棚入日別状態別入庫集計CVO : BaseCVO
    {
        public StringCondValue 棚入日別状態別入庫集計ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 棚入日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// The condition class nests 商品CVO and 入庫CVO under the same names as the joined rows in the
        /// LVO and the join methods in the DAO.
        /// </summary>
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
        public 入庫CVO 入庫 { get { return Get<入庫CVO>(); } set { Set(value); } }
    }

    public partial class 棚入日別状態別入庫集計DAO : BaseDAO<棚入日別状態別入庫集計LVO>
    {
        /// <summary>
        /// Returns the 商品DAO produced by the inherited Join. useLeftJoin defaults to false and is
        /// passed as Join's first argument; the LeftOuterJoin methods always pass true there.
        /// </summary>
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Both LeftOuterJoin商品 overloads call Join with true and the alias. The string-only
        /// overload lets an alias be given without writing a bool first.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(bool withName = false, string alias = null) { return Join<商品DAO>(true, alias); }
        public 商品DAO LeftOuterJoin商品(string alias) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// Same pattern for 入庫: Join入庫 chooses the join kind through useLeftJoin, and the two
        /// LeftOuterJoin入庫 overloads below always pass true.
        /// </summary>
        public 入庫DAO Join入庫(bool useLeftJoin = false, string alias = null) { return Join<入庫DAO>(useLeftJoin, alias); }
        public 入庫DAO LeftOuterJoin入庫(bool withName = false, string alias = null) { return Join<入庫DAO>(true, alias); }
        public 入庫DAO LeftOuterJoin入庫(string alias) { return Join<入庫DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base棚入日別状態別入庫集計Logic : BaseLogic<棚入日別状態別入庫集計VO, 棚入日別状態別入庫集計LVO, 棚入日別状態別入庫集計CVO, 棚入日別状態別入庫集計DAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. The derived class gives it a null default.
        /// </summary>
        public Base棚入日別状態別入庫集計Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, limit, start row and join to the inherited GetList. To
        /// load 商品 or 入庫 in the same query, pass the matching Join.
        /// </summary>
        public List<棚入日別状態別入庫集計LVO> Get棚入日別状態別入庫集計LVOList(棚入日別状態別入庫集計CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row by its key string through GetByPK, passing join on unchanged.
        /// </summary>
        public 棚入日別状態別入庫集計LVO Get棚入日別状態別入庫集計LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 棚入日別状態別入庫集計Logic : Base.Base棚入日別状態別入庫集計Logic
    {
        /// <summary>
        /// dbUtil may be left out and then reaches the base constructor as null.
        /// </summary>
        public 棚入日別状態別入庫集計Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
