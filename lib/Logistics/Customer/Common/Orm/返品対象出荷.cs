// The table family 返品対象出荷: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Links 返品ID to 出荷ID and records a 伝票番号; the row has no ID column of its own, and the id that
    /// Get返品対象出荷LVO takes goes to GetByPK with no matching property here.
    /// </summary>
    [Serializable]
    public class Base返品対象出荷VO : BaseRow
    {
        public StringValue 返品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 出荷ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票番号 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 返品対象出荷VO : Base.Base返品対象出荷VO
    {
    }

    [Serializable]
    public partial class 返品対象出荷LVO : 返品対象出荷VO
    {
        /// <summary>
        /// 出荷 holds one 出荷LVO beside the 出荷ID column; Has出荷 names it by a string literal that the
        /// compiler does not check.
        /// </summary>
        public 出荷LVO 出荷 { get { return Get<出荷LVO>(); } set { Set(value); } }
        public bool Has出荷 { get { return Has("出荷"); } }
    }

    [Serializable]
    public partial class 返品対象出荷CVO : BaseCVO
    {
        /// <summary>
        /// Three column conditions plus a nested 出荷CVO for conditions on the joined 出荷 table.
        /// </summary>
        public StringCondValue 返品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 出荷ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public 出荷CVO 出荷 { get { return Get<出荷CVO>(); } set { Set(value); } }
    }

    public partial class 返品対象出荷DAO : BaseDAO<返品対象出荷LVO>
    {
        /// <summary>
        /// Join出荷 passes useLeftJoin through and returns 出荷DAO; the LeftOuterJoin出荷 overloads pass
        /// true, the string one binding when only an alias is given. Calling 返品DAO.Join返品対象出荷 and
        /// then this method reaches 出荷 from a return.
        /// </summary>
        public 出荷DAO Join出荷(bool useLeftJoin = false, string alias = null) { return Join<出荷DAO>(useLeftJoin, alias); }
        public 出荷DAO LeftOuterJoin出荷(bool withName = false, string alias = null) { return Join<出荷DAO>(true, alias); }
        public 出荷DAO LeftOuterJoin出荷(string alias) { return Join<出荷DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base返品対象出荷Logic : BaseLogic<返品対象出荷VO, 返品対象出荷LVO, 返品対象出荷CVO, 返品対象出荷DAO>
    {
        public Base返品対象出荷Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// No lookup by 返品ID is defined here; to list the rows of one return, set 返品ID on the CVO.
        /// </summary>
        public List<返品対象出荷LVO> Get返品対象出荷LVOList(返品対象出荷CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 返品対象出荷LVO Get返品対象出荷LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 返品対象出荷Logic : Base.Base返品対象出荷Logic
    {
        /// <summary>
        /// Omitting dbUtil passes null to the base constructor.
        /// </summary>
        public 返品対象出荷Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
