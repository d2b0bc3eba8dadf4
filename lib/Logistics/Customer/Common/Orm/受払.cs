// The table family 受払: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Six columns: ID, date, kind string, product ID, state string and an IntValue quantity. 受払LVO
    /// adds the joined 商品 and a 名称VO for the kind, and the subclasses repeat [Serializable] because
    /// it is not inherited.
    /// </summary>
    [Serializable]
    public class Base受払VO : BaseRow
    {
        public StringValue 受払ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 受払日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// 受払区分 is the raw string column; the LVO also holds a 名称VO under 受払区分Name.
        /// </summary>
        public StringValue 受払区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 数量 is the row's only IntValue; the CVO filters it through IntCondValue.
        /// </summary>
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 受払VO : Base.Base受払VO
    {
    }

    [Serializable]
    public partial class 受払LVO : 受払VO
    {
        public 商品LVO 商品 { get { return Get<商品LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has reads the name as the literal "商品", which a rename of the property does not update.
        /// </summary>
        public bool Has商品 { get { return Has("商品"); } }
        /// <summary>
        /// Unlike 商品, this member has no Has companion, and 受払CVO has no condition for it, only for
        /// the 受払区分 string.
        /// </summary>
        public 名称VO 受払区分Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 受払CVO : BaseCVO
    {
        public StringCondValue 受払ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 受払日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 受払区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// The nested 商品CVO carries conditions on the joined 商品 table, the one Join商品 and the LVO's
        /// 商品 reach.
        /// </summary>
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
    }

    public partial class 受払DAO : BaseDAO<受払LVO>
    {
        /// <summary>
        /// Inner join unless useLeftJoin is true. It returns 商品DAO, so the caller carries on from
        /// the joined table.
        /// </summary>
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true, making this always a left outer join.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(bool withName = false, string alias = null) { return Join<商品DAO>(true, alias); }
        /// <summary>
        /// A single string argument binds here as the alias, while a no-argument call can only bind
        /// to the bool overload.
        /// </summary>
        public 商品DAO LeftOuterJoin商品(string alias) { return Join<商品DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base受払Logic : BaseLogic<受払VO, 受払LVO, 受払CVO, 受払DAO>
    {
        public Base受払Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Condition, sort, limit, start row and join go to GetList unchanged; startRow defaults to
        /// 0 and maxRows to null.
        /// </summary>
        public List<受払LVO> Get受払LVOList(受払CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single string id and join go to GetByPK.
        /// </summary>
        public 受払LVO Get受払LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 受払Logic : Base.Base受払Logic
    {
        /// <summary>
        /// A missing dbUtil becomes null and goes on to Base受払Logic unchanged.
        /// </summary>
        public 受払Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
