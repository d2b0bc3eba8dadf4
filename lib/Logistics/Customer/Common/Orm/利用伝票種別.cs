// The table family 利用伝票種別: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Five columns: one string ID, display and name strings, an IntValue order and an update date.
    /// 利用伝票種別VO adds 表示Name, the LVO adds the joined 伝票種別 row, and each repeats [Serializable]
    /// since the attribute is not inherited.
    /// </summary>
    [Serializable]
    public class Base利用伝票種別VO : BaseRow
    {
        public StringValue 伝票種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示 is a plain StringValue; a separate 名称VO for it, 表示Name, is declared on 利用伝票種別VO.
        /// </summary>
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 顧客伝票種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is an IntValue, filtered below through an IntCondValue rather than a string
        /// condition.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 利用伝票種別VO : Base.Base利用伝票種別VO
    {
        /// <summary>
        /// Declared on the VO rather than the LVO, so 利用伝票種別LVO inherits it. The CVO has no
        /// condition for it, only for the 表示 string.
        /// </summary>
        public 名称VO 表示Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 利用伝票種別LVO : 利用伝票種別VO
    {
        public 伝票種別LVO 伝票種別 { get { return Get<伝票種別LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has takes the literal "伝票種別", which does not follow a rename of the property above.
        /// </summary>
        public bool Has伝票種別 { get { return Has("伝票種別"); } }
    }

    [Serializable]
    public partial class 利用伝票種別CVO : BaseCVO
    {
        public StringCondValue 伝票種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 顧客伝票種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 伝票種別CVO sets conditions on the joined 伝票種別 table, the one Join伝票種別 reaches and the LVO
        /// carries.
        /// </summary>
        public 伝票種別CVO 伝票種別 { get { return Get<伝票種別CVO>(); } set { Set(value); } }
    }

    public partial class 利用伝票種別DAO : BaseDAO<利用伝票種別LVO>
    {
        /// <summary>
        /// Inner join unless useLeftJoin is true. It returns 伝票種別DAO, so further calls act on the
        /// joined table.
        /// </summary>
        public 伝票種別DAO Join伝票種別(bool useLeftJoin = false, string alias = null) { return Join<伝票種別DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always passes true, giving a left outer join.
        /// </summary>
        public 伝票種別DAO LeftOuterJoin伝票種別(bool withName = false, string alias = null) { return Join<伝票種別DAO>(true, alias); }
        /// <summary>
        /// A call with only an alias string binds to this overload, and a call with no arguments
        /// binds to the bool one.
        /// </summary>
        public 伝票種別DAO LeftOuterJoin伝票種別(string alias) { return Join<伝票種別DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base利用伝票種別Logic : BaseLogic<利用伝票種別VO, 利用伝票種別LVO, 利用伝票種別CVO, 利用伝票種別DAO>
    {
        public Base利用伝票種別Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Hands condition, sort, limit, start row and join straight to GetList. startRow is 0 and
        /// the others null when left out.
        /// </summary>
        public List<利用伝票種別LVO> Get利用伝票種別LVOList(利用伝票種別CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single string key and optional join go to GetByPK.
        /// </summary>
        public 利用伝票種別LVO Get利用伝票種別LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 利用伝票種別Logic : Base.Base利用伝票種別Logic
    {
        /// <summary>
        /// The null default for dbUtil is passed through to Base利用伝票種別Logic, whose own parameter
        /// has no default.
        /// </summary>
        public 利用伝票種別Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
