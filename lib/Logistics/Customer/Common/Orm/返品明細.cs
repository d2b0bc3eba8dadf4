// The table family 返品明細: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A return line names its return by 返品ID and the shipped line by 出荷明細ID, with a 数量 and a 状態
    /// code; nothing here checks 数量 against the shipped quantity.
    /// </summary>
    [Serializable]
    public class Base返品明細VO : BaseRow
    {
        public StringValue 返品明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 返品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 出荷明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 返品明細VO : Base.Base返品明細VO
    {
    }

    [Serializable]
    public partial class 返品明細LVO : 返品明細VO
    {
        /// <summary>
        /// 返品 points back at the header, while 返品LVO.返品明細 points here, so each LVO has a property
        /// for the other; Has返品 and Has出荷明細 name their relations by string literals.
        /// </summary>
        public 返品LVO 返品 { get { return Get<返品LVO>(); } set { Set(value); } }
        public bool Has返品 { get { return Has("返品"); } }
        public 出荷明細LVO 出荷明細 { get { return Get<出荷明細LVO>(); } set { Set(value); } }
        public bool Has出荷明細 { get { return Has("出荷明細"); } }
        /// <summary>
        /// 状態Name is a 名称VO for the 状態 code and, unlike 返品LVO.ステータスName, has no Code attribute.
        /// </summary>
        public 名称VO 状態Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 返品明細CVO : BaseCVO
    {
        /// <summary>
        /// Five column conditions plus nested 返品CVO and 出荷明細CVO, so a search can filter lines on
        /// header or shipped-line fields.
        /// </summary>
        public StringCondValue 返品明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 返品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 出荷明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public 返品CVO 返品 { get { return Get<返品CVO>(); } set { Set(value); } }
        public 出荷明細CVO 出荷明細 { get { return Get<出荷明細CVO>(); } set { Set(value); } }
    }

    public partial class 返品明細DAO : BaseDAO<返品明細LVO>
    {
        /// <summary>
        /// Join返品 and Join出荷明細 pass useLeftJoin through (false by default) and return the joined
        /// DAO; each LeftOuterJoin overload passes true, the string one binding when only an alias
        /// is given.
        /// </summary>
        public 返品DAO Join返品(bool useLeftJoin = false, string alias = null) { return Join<返品DAO>(useLeftJoin, alias); }
        public 返品DAO LeftOuterJoin返品(bool withName = false, string alias = null) { return Join<返品DAO>(true, alias); }
        public 返品DAO LeftOuterJoin返品(string alias) { return Join<返品DAO>(true, alias); }
        public 出荷明細DAO Join出荷明細(bool useLeftJoin = false, string alias = null) { return Join<出荷明細DAO>(useLeftJoin, alias); }
        public 出荷明細DAO LeftOuterJoin出荷明細(bool withName = false, string alias = null) { return Join<出荷明細DAO>(true, alias); }
        public 出荷明細DAO LeftOuterJoin出荷明細(string alias) { return Join<出荷明細DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base返品明細Logic : BaseLogic<返品明細VO, 返品明細LVO, 返品明細CVO, 返品明細DAO>
    {
        public Base返品明細Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// cvo, sortInfo, maxRows, startRow and join go to GetList unchanged.
        /// </summary>
        public List<返品明細LVO> Get返品明細LVOList(返品明細CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 返品明細LVO Get返品明細LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Filters on the column named by the literal 返品ID, which the compiler does not tie to the
        /// 返品ID property, and returns an LVOList rather than the List that Get返品明細LVOList gives.
        /// </summary>
        public LVOList<返品明細LVO, 返品明細VO> Get返品明細LVOListBy返品ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("返品ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 返品明細Logic : Base.Base返品明細Logic
    {
        /// <summary>
        /// Omitting dbUtil passes null to Base返品明細Logic.
        /// </summary>
        public 返品明細Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
