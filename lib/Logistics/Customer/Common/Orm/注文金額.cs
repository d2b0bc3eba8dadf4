// The table family 注文金額: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Tied to its order by 注文ID and holding 明細合計, 送料, 手数料, 調整, 消費税 and 合計, all IntValue; nothing
    /// here computes 合計 from the others or checks the amounts against each other.
    /// </summary>
    [Serializable]
    public class Base注文金額VO : BaseRow
    {
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 明細合計 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 送料 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 手数料 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 調整 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 消費税 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 合計 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文金額VO : Base.Base注文金額VO
    {
    }

    [Serializable]
    public partial class 注文金額LVO : 注文金額VO
    {
    }

    [Serializable]
    public partial class 注文金額CVO : BaseCVO
    {
        /// <summary>
        /// Each of the seven columns has a condition of the matching kind, StringCondValue for 注文ID
        /// and IntCondValue for the amounts; there is no nested condition object, because no
        /// relation is declared for this table.
        /// </summary>
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 明細合計 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 送料 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 手数料 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 調整 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 消費税 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 合計 { get { return Get<IntCondValue>(); } set { Set(value); } }
    }

    public partial class 注文金額DAO : BaseDAO<注文金額LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文金額Logic : BaseLogic<注文金額VO, 注文金額LVO, 注文金額CVO, 注文金額DAO>
    {
        /// <summary>
        /// As declared here, the LVO adds no members to the VO and 注文金額DAO has no Join methods, so
        /// the rows read below carry just the seven columns.
        /// </summary>
        public Base注文金額Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// To read the amounts for one order, set 注文ID on the CVO; this table has no GetListBy
        /// helper.
        /// </summary>
        public List<注文金額LVO> Get注文金額LVOList(注文金額CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// id and join go to GetByPK unchanged.
        /// </summary>
        public 注文金額LVO Get注文金額LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文金額Logic : Base.Base注文金額Logic
    {
        /// <summary>
        /// Omitting dbUtil passes null to Base注文金額Logic.
        /// </summary>
        public 注文金額Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
