// The table family 商品単価: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Maps the 商品単価 table, holding 仕入単価, 販売単価, 税区分 and 消費税 for a 商品ID, onto the VO, LVO, CVO, DAO
    /// and Logic shapes. The CVO carries one condition per column with the matching type. The DAO
    /// declares no joins, and Base商品単価Logic reads rows through GetList and GetByPK.
    /// </summary>
    [Serializable]
    public class Base商品単価VO : BaseRow
    {
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Both prices and 消費税 are IntValue, so they hold whole numbers only. Nothing here computes
        /// 消費税 from a price or from 税区分; each is stored as written.
        /// </summary>
        public IntValue 仕入単価 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 販売単価 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// 税区分 is a string, so conditions on it in the CVO compare text.
        /// </summary>
        public StringValue 税区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 消費税 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品単価VO : Base.Base商品単価VO
    {
    }

    [Serializable]
    public partial class 商品単価LVO : 商品単価VO
    {
    }

    [Serializable]
    public partial class 商品単価CVO : BaseCVO
    {
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 仕入単価 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 販売単価 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 税区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 消費税 { get { return Get<IntCondValue>(); } set { Set(value); } }
    }

    public partial class 商品単価DAO : BaseDAO<商品単価LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品単価Logic : BaseLogic<商品単価VO, 商品単価LVO, 商品単価CVO, 商品単価DAO>
    {
        public Base商品単価Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Lists price rows by forwarding cvo, sortInfo, maxRows, startRow and join to GetList
        /// unchanged.
        /// </summary>
        public List<商品単価LVO> Get商品単価LVOList(商品単価CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one price row through GetByPK, using a single string id.
        /// </summary>
        public 商品単価LVO Get商品単価LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品単価Logic : Base.Base商品単価Logic
    {
        /// <summary>
        /// Makes dbUtil optional, passing null to the base constructor when the caller omits it.
        /// </summary>
        public 商品単価Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
