// The table family 入庫明細: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A receipt line: 入庫ID ties it to its header, 入庫予定明細ID to an expected line, and 商品ID to a
    /// product. It has one 数量 where the expected line has both 予定数量 and 実績数量.
    /// </summary>
    [Serializable]
    public class Base入庫明細VO : BaseRow
    {
        public StringValue 入庫明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 状態 and ステータス are separate string columns, each with its own 名称VO name property in
        /// 入庫明細LVO.
        /// </summary>
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 棚入日 is the row's only date column.
        /// </summary>
        public DateTimeValue 棚入日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 入庫明細VO : Base.Base入庫明細VO
    {
    }

    [Serializable]
    public partial class 入庫明細LVO : 入庫明細VO
    {
        /// <summary>
        /// 商品 holds one 商品LVO and is the object side of Join商品 in 入庫明細DAO.
        /// </summary>
        public 商品LVO 商品 { get { return Get<商品LVO>(); } set { Set(value); } }
        public bool Has商品 { get { return Has("商品"); } }
        /// <summary>
        /// 入庫予定明細 holds one 入庫予定明細LVO. That type inherits ステータスName from 入庫予定明細VO, so a joined
        /// expected line comes with its own status name property.
        /// </summary>
        public 入庫予定明細LVO 入庫予定明細 { get { return Get<入庫予定明細LVO>(); } set { Set(value); } }
        public bool Has入庫予定明細 { get { return Has("入庫予定明細"); } }
        /// <summary>
        /// 状態Name has no Code attribute. ステータスName below carries "入庫ステータス", the same code string as
        /// 入庫LVO.ステータスName.
        /// </summary>
        public 名称VO 状態Name { get { return Get<名称VO>(); } set { Set(value); } }
        [Code("入庫ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 入庫明細CVO : BaseCVO
    {
        /// <summary>
        /// Mirrors the eight columns of Base入庫明細VO, then nests conditions for the two joined
        /// tables.
        /// </summary>
        public StringCondValue 入庫明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 棚入日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
        public 入庫予定明細CVO 入庫予定明細 { get { return Get<入庫予定明細CVO>(); } set { Set(value); } }
    }

    public partial class 入庫明細DAO : BaseDAO<入庫明細LVO>
    {
        /// <summary>
        /// Passes useLeftJoin and alias to BaseDAO.Join and returns 商品DAO; with the defaults, the
        /// left-join flag is false.
        /// </summary>
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Fixed at true, the same as Join商品(true, alias); LeftOuterJoin商品() binds to this
        /// overload.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(bool withName = false, string alias = null) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// Chosen when a lone string alias is passed, as in LeftOuterJoin商品("p").
        /// </summary>
        public 商品DAO LeftOuterJoin商品(string alias) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// The 入庫予定明細 join trio follows the same three forms.
        /// </summary>
        public 入庫予定明細DAO Join入庫予定明細(bool useLeftJoin = false, string alias = null) { return Join<入庫予定明細DAO>(useLeftJoin, alias); }
        public 入庫予定明細DAO LeftOuterJoin入庫予定明細(bool withName = false, string alias = null) { return Join<入庫予定明細DAO>(true, alias); }
        public 入庫予定明細DAO LeftOuterJoin入庫予定明細(string alias) { return Join<入庫予定明細DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base入庫明細Logic : BaseLogic<入庫明細VO, 入庫明細LVO, 入庫明細CVO, 入庫明細DAO>
    {
        public Base入庫明細Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// GetList receives cvo, sortInfo, maxRows, startRow and join as given.
        /// </summary>
        public List<入庫明細LVO> Get入庫明細LVOList(入庫明細CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// GetByPK performs the lookup by id.
        /// </summary>
        public 入庫明細LVO Get入庫明細LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 入庫明細Logic : Base.Base入庫明細Logic
    {
        /// <summary>
        /// dbUtil can be omitted, and null then goes to the base constructor.
        /// </summary>
        public 入庫明細Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
