// The table family 伝票種別: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The row mixes string columns with an IntValue 表示順 and a DateTimeValue 更新日. It also carries
    /// one related row, 利用伝票種別, declared on this base class.
    /// </summary>
    [Serializable]
    public class Base伝票種別VO : BaseRow
    {
        public StringValue 伝票種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 運送事業者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 配達指定時間帯設定 is a single StringValue, so any structure inside it is not typed at this
        /// level, and its condition in 伝票種別CVO is a plain StringCondValue.
        /// </summary>
        public StringValue 配達指定時間帯設定 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is the only IntValue column here; its twin in 伝票種別CVO is an IntCondValue.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// 利用伝票種別 holds one 利用伝票種別VO, not a list. Because it sits on the base VO, both 伝票種別VO and
        /// 伝票種別LVO inherit it.
        /// </summary>
        public 利用伝票種別VO 利用伝票種別 { get { return Get<利用伝票種別VO>(); } set { Set(value); } }
        /// <summary>
        /// The literal passed to Has is the property's name, so the two must be renamed together.
        /// </summary>
        public bool Has利用伝票種別 { get { return Has("利用伝票種別"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 伝票種別VO : Base.Base伝票種別VO
    {
    }

    [Serializable]
    public partial class 伝票種別LVO : 伝票種別VO
    {
    }

    [Serializable]
    public partial class 伝票種別CVO : BaseCVO
    {
        /// <summary>
        /// Lists the seven columns of Base伝票種別VO, each with the condition type that matches its
        /// value type.
        /// </summary>
        public StringCondValue 伝票種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 運送事業者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 配達指定時間帯設定 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 伝票種別DAO : BaseDAO<伝票種別LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base伝票種別Logic : BaseLogic<伝票種別VO, 伝票種別LVO, 伝票種別CVO, 伝票種別DAO>
    {
        public Base伝票種別Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Hands the conditions, sort, paging and join to GetList unchanged.
        /// </summary>
        public List<伝票種別LVO> Get伝票種別LVOList(伝票種別CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// GetByPK does the lookup with the given id.
        /// </summary>
        public 伝票種別LVO Get伝票種別LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 伝票種別Logic : Base.Base伝票種別Logic
    {
        /// <summary>
        /// dbUtil may be omitted here, and it then reaches the base constructor as null.
        /// </summary>
        public 伝票種別Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
