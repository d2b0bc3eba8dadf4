// The table family 出荷: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    [Serializable]
    public class Base出荷VO : BaseRow
    {
        public StringValue 出荷ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 出荷日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 出荷VO : Base.Base出荷VO
    {
    }

    [Serializable]
    public partial class 出荷LVO : 出荷VO
    {
        public 出荷伝票LVO 出荷伝票 { get { return Get<出荷伝票LVO>(); } set { Set(value); } }
        /// <summary>
        /// The name goes to Has as a string literal, so renaming the 出荷伝票 property does not change
        /// this string; the two are kept equal by hand.
        /// </summary>
        public bool Has出荷伝票 { get { return Has("出荷伝票"); } }
        public 注文LVO 注文 { get { return Get<注文LVO>(); } set { Set(value); } }
        /// <summary>
        /// Same string-literal lookup as Has出荷伝票, here with "注文"; a rename of 注文 must be copied
        /// into this literal.
        /// </summary>
        public bool Has注文 { get { return Has("注文"); } }
    }

    [Serializable]
    public partial class 出荷CVO : BaseCVO
    {
        public StringCondValue 出荷ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 出荷日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public 出荷伝票CVO 出荷伝票 { get { return Get<出荷伝票CVO>(); } set { Set(value); } }
        /// <summary>
        /// The nested 出荷伝票CVO and 注文CVO let a query set conditions on the two tables that 出荷LVO
        /// carries and 出荷DAO joins.
        /// </summary>
        public 注文CVO 注文 { get { return Get<注文CVO>(); } set { Set(value); } }
    }

    public partial class 出荷DAO : BaseDAO<出荷LVO>
    {
        /// <summary>
        /// Inner join unless useLeftJoin is true. It returns 出荷伝票DAO, the joined table's DAO,
        /// rather than this one, so the caller continues on the joined side.
        /// </summary>
        public 出荷伝票DAO Join出荷伝票(bool useLeftJoin = false, string alias = null) { return Join<出荷伝票DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true to Join whatever the arguments, so this overload always gives a left outer
        /// join.
        /// </summary>
        public 出荷伝票DAO LeftOuterJoin出荷伝票(bool withName = false, string alias = null) { return Join<出荷伝票DAO>(true, alias); }
        /// <summary>
        /// With one string argument, a call binds here. With no arguments, only the bool overload
        /// above applies, since this one has no default for alias.
        /// </summary>
        public 出荷伝票DAO LeftOuterJoin出荷伝票(string alias) { return Join<出荷伝票DAO>(true, alias); }
        public 注文DAO Join注文(bool useLeftJoin = false, string alias = null) { return Join<注文DAO>(useLeftJoin, alias); }
        public 注文DAO LeftOuterJoin注文(bool withName = false, string alias = null) { return Join<注文DAO>(true, alias); }
        public 注文DAO LeftOuterJoin注文(string alias) { return Join<注文DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base出荷Logic : BaseLogic<出荷VO, 出荷LVO, 出荷CVO, 出荷DAO>
    {
        public Base出荷Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes the condition, sort, row limit, start row and join to GetList unchanged. With
        /// every default, that is null, null, null, 0 and null.
        /// </summary>
        public List<出荷LVO> Get出荷LVOList(出荷CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row through GetByPK from a single string key, with the optional join.
        /// </summary>
        public 出荷LVO Get出荷LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 出荷Logic : Base.Base出荷Logic
    {
        /// <summary>
        /// dbUtil defaults to null here, though the base constructor has no default, so new
        /// 出荷Logic(user) hands null to the base unchanged.
        /// </summary>
        public 出荷Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
