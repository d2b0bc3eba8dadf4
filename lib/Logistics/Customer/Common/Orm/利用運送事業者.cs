// The table family 利用運送事業者: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Six columns: ID, display, name and note strings, an IntValue order and an update date.
    /// 利用運送事業者VO adds nothing, the LVO adds the joined 運送事業者 row, and each class repeats
    /// [Serializable] since it is not inherited.
    /// </summary>
    [Serializable]
    public class Base利用運送事業者VO : BaseRow
    {
        public StringValue 運送事業者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 顧客運送事業者名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is an IntValue, mirrored by an IntCondValue in the CVO.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// 備考 is a plain string column with a StringCondValue counterpart below.
        /// </summary>
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 利用運送事業者VO : Base.Base利用運送事業者VO
    {
    }

    [Serializable]
    public partial class 利用運送事業者LVO : 利用運送事業者VO
    {
        public 運送事業者LVO 運送事業者 { get { return Get<運送事業者LVO>(); } set { Set(value); } }
        /// <summary>
        /// Checks by the literal "運送事業者"; a rename of that property leaves this string unchanged.
        /// </summary>
        public bool Has運送事業者 { get { return Has("運送事業者"); } }
    }

    [Serializable]
    public partial class 利用運送事業者CVO : BaseCVO
    {
        public StringCondValue 運送事業者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 顧客運送事業者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Conditions on the joined 運送事業者 table go in this nested CVO, the same table the DAO's
        /// joins reach.
        /// </summary>
        public 運送事業者CVO 運送事業者 { get { return Get<運送事業者CVO>(); } set { Set(value); } }
    }

    public partial class 利用運送事業者DAO : BaseDAO<利用運送事業者LVO>
    {
        /// <summary>
        /// Inner join by default; useLeftJoin true makes it left. Returns 運送事業者DAO for work on the
        /// joined side.
        /// </summary>
        public 運送事業者DAO Join運送事業者(bool useLeftJoin = false, string alias = null) { return Join<運送事業者DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true to Join, so the result is always a left outer join.
        /// </summary>
        public 運送事業者DAO LeftOuterJoin運送事業者(bool withName = false, string alias = null) { return Join<運送事業者DAO>(true, alias); }
        /// <summary>
        /// Only an alias is given; one string argument binds here, no arguments binds to the bool
        /// overload above.
        /// </summary>
        public 運送事業者DAO LeftOuterJoin運送事業者(string alias) { return Join<運送事業者DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base利用運送事業者Logic : BaseLogic<利用運送事業者VO, 利用運送事業者LVO, 利用運送事業者CVO, 利用運送事業者DAO>
    {
        public Base利用運送事業者Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards condition, sort, limit, start row and join to GetList. Left at their defaults,
        /// they are null, null, null, 0 and null.
        /// </summary>
        public List<利用運送事業者LVO> Get利用運送事業者LVOList(利用運送事業者CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// The single string id and join go to GetByPK, and its row comes back as is.
        /// </summary>
        public 利用運送事業者LVO Get利用運送事業者LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 利用運送事業者Logic : Base.Base利用運送事業者Logic
    {
        /// <summary>
        /// Makes dbUtil optional for callers; the null it defaults to is handed to the base
        /// constructor unchanged.
        /// </summary>
        public 利用運送事業者Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
