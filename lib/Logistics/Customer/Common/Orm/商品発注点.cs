// The table family 商品発注点: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Maps the 商品発注点 table, holding a 商品ID with its 発注点, 発注数, 発注ロット and 発注単位, onto the VO, LVO,
    /// CVO, DAO and Logic shapes. Each CVO condition keeps the type of its column, so the three
    /// counts take int conditions and the two strings take text conditions. The DAO declares no
    /// joins, and Base商品発注点Logic reads rows through GetList and GetByPK.
    /// </summary>
    [Serializable]
    public class Base商品発注点VO : BaseRow
    {
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 発注点, 発注数 and 発注ロット are three stored ints. Nothing in this file relates them, so any link
        /// between them lives in the code that writes the row.
        /// </summary>
        public IntValue 発注点 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 発注数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 発注ロット { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// 発注単位 is a string, unlike the three counts above it.
        /// </summary>
        public StringValue 発注単位 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品発注点VO : Base.Base商品発注点VO
    {
    }

    [Serializable]
    public partial class 商品発注点LVO : 商品発注点VO
    {
    }

    [Serializable]
    public partial class 商品発注点CVO : BaseCVO
    {
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 発注点 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 発注数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 発注ロット { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 発注単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 商品発注点DAO : BaseDAO<商品発注点LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品発注点Logic : BaseLogic<商品発注点VO, 商品発注点LVO, 商品発注点CVO, 商品発注点DAO>
    {
        public Base商品発注点Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Lists rows by forwarding cvo, sortInfo, maxRows, startRow and join to GetList unchanged.
        /// </summary>
        public List<商品発注点LVO> Get商品発注点LVOList(商品発注点CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row through GetByPK, using a single string id.
        /// </summary>
        public 商品発注点LVO Get商品発注点LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品発注点Logic : Base.Base商品発注点Logic
    {
        /// <summary>
        /// Makes dbUtil optional and hands it, null when omitted, to the base constructor.
        /// </summary>
        public 商品発注点Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
