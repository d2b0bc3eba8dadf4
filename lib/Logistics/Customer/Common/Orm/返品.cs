// The table family 返品: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The 返品 header holds 返品ID, 返品名, 返品日, a 返品理由 code, ステータス and 備考; the targeted shipments and
    /// the lines live in separate tables reached through the LVO.
    /// </summary>
    [Serializable]
    public class Base返品VO : BaseRow
    {
        public StringValue 返品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 返品名 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 返品日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 返品理由 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 返品VO : Base.Base返品VO
    {
    }

    [Serializable]
    public partial class 返品LVO : 返品VO
    {
        /// <summary>
        /// 返品対象出荷 and 返品明細 are single LVOs, not lists; to get every line of a return, call
        /// Get返品明細LVOListBy返品ID. Each Has check names its relation by a string literal.
        /// </summary>
        public 返品対象出荷LVO 返品対象出荷 { get { return Get<返品対象出荷LVO>(); } set { Set(value); } }
        public bool Has返品対象出荷 { get { return Has("返品対象出荷"); } }
        public 返品明細LVO 返品明細 { get { return Get<返品明細LVO>(); } set { Set(value); } }
        public bool Has返品明細 { get { return Has("返品明細"); } }
        /// <summary>
        /// Both name objects are 名称VO: 返品理由Name has no Code attribute, while ステータスName carries
        /// 返品ステータス. Unlike in 注文明細VO, they live on the LVO only, so a plain 返品VO has neither.
        /// </summary>
        public 名称VO 返品理由Name { get { return Get<名称VO>(); } set { Set(value); } }
        [Code("返品ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 返品CVO : BaseCVO
    {
        /// <summary>
        /// Mirrors the six columns with condition types and nests the 返品対象出荷 and 返品明細 condition
        /// objects for the two relations the DAO can join.
        /// </summary>
        public StringCondValue 返品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 返品名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 返品日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 返品理由 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public 返品対象出荷CVO 返品対象出荷 { get { return Get<返品対象出荷CVO>(); } set { Set(value); } }
        public 返品明細CVO 返品明細 { get { return Get<返品明細CVO>(); } set { Set(value); } }
    }

    public partial class 返品DAO : BaseDAO<返品LVO>
    {
        /// <summary>
        /// Join返品対象出荷 passes useLeftJoin through (false by default) and returns that table's DAO,
        /// from which Join出荷 can be chained; both LeftOuterJoin overloads pass true.
        /// </summary>
        public 返品対象出荷DAO Join返品対象出荷(bool useLeftJoin = false, string alias = null) { return Join<返品対象出荷DAO>(useLeftJoin, alias); }
        public 返品対象出荷DAO LeftOuterJoin返品対象出荷(bool withName = false, string alias = null) { return Join<返品対象出荷DAO>(true, alias); }
        public 返品対象出荷DAO LeftOuterJoin返品対象出荷(string alias) { return Join<返品対象出荷DAO>(true, alias); }
        /// <summary>
        /// 返品明細DAO also has Join返品 pointing back at this table, so the two DAOs can be joined
        /// starting from either side.
        /// </summary>
        public 返品明細DAO Join返品明細(bool useLeftJoin = false, string alias = null) { return Join<返品明細DAO>(useLeftJoin, alias); }
        public 返品明細DAO LeftOuterJoin返品明細(bool withName = false, string alias = null) { return Join<返品明細DAO>(true, alias); }
        public 返品明細DAO LeftOuterJoin返品明細(string alias) { return Join<返品明細DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base返品Logic : BaseLogic<返品VO, 返品LVO, 返品CVO, 返品DAO>
    {
        public Base返品Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        public List<返品LVO> Get返品LVOList(返品CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// id and join go to GetByPK as given.
        /// </summary>
        public 返品LVO Get返品LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 返品Logic : Base.Base返品Logic
    {
        /// <summary>
        /// Omitting dbUtil passes null to the base constructor.
        /// </summary>
        public 返品Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
