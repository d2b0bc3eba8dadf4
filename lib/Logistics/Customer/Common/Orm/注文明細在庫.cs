// The table family 注文明細在庫: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Each row links one 注文明細ID to one 在庫ID and carries two counts, 数量 and 引当済数, both IntValue
    /// wrappers read and written through BaseRow.
    /// </summary>
    [Serializable]
    public class Base注文明細在庫VO : BaseRow
    {
        public StringValue 注文明細在庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 在庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 引当済数 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文明細在庫VO : Base.Base注文明細在庫VO
    {
    }

    [Serializable]
    public partial class 注文明細在庫LVO : 注文明細在庫VO
    {
        /// <summary>
        /// 在庫 holds one 在庫LVO; 注文明細LVO reaches this row through its own 注文明細在庫 property, so a
        /// detail line's 在庫 sits two levels down.
        /// </summary>
        public 在庫LVO 在庫 { get { return Get<在庫LVO>(); } set { Set(value); } }
        public bool Has在庫 { get { return Has("在庫"); } }
    }

    [Serializable]
    public partial class 注文明細在庫CVO : BaseCVO
    {
        public StringCondValue 注文明細在庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 在庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 引当済数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Nests the condition object for the joined 在庫 table, matching the LVO's 在庫 property and
        /// the DAO's Join在庫.
        /// </summary>
        public 在庫CVO 在庫 { get { return Get<在庫CVO>(); } set { Set(value); } }
    }

    public partial class 注文明細在庫DAO : BaseDAO<注文明細在庫LVO>
    {
        /// <summary>
        /// Join在庫 returns the 在庫DAO and passes useLeftJoin as given; both LeftOuterJoin在庫 overloads
        /// always pass true, and the string one serves calls that give only an alias.
        /// </summary>
        public 在庫DAO Join在庫(bool useLeftJoin = false, string alias = null) { return Join<在庫DAO>(useLeftJoin, alias); }
        public 在庫DAO LeftOuterJoin在庫(bool withName = false, string alias = null) { return Join<在庫DAO>(true, alias); }
        public 在庫DAO LeftOuterJoin在庫(string alias) { return Join<在庫DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文明細在庫Logic : BaseLogic<注文明細在庫VO, 注文明細在庫LVO, 注文明細在庫CVO, 注文明細在庫DAO>
    {
        public Base注文明細在庫Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Unlike 注文明細Logic, this class has no lookup by a single column; to list the rows of one
        /// detail line, set 注文明細ID on the CVO passed here.
        /// </summary>
        public List<注文明細在庫LVO> Get注文明細在庫LVOList(注文明細在庫CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 注文明細在庫LVO Get注文明細在庫LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文明細在庫Logic : Base.Base注文明細在庫Logic
    {
        /// <summary>
        /// When dbUtil is omitted, null reaches Base注文明細在庫Logic.
        /// </summary>
        public 注文明細在庫Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
