// The table family 配達指定時間帯: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row of the 配達指定時間帯 table. Its values live in BaseRow through Get and Set, and unlike 運送事業者
    /// it carries no related rows.
    /// </summary>
    [Serializable]
    public class Base配達指定時間帯VO : BaseRow
    {
        public StringValue 配達指定時間帯ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the column that Get配達指定時間帯LVOListBy伝票種別ID selects on.
        /// </summary>
        public StringValue 伝票種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 配達指定時間帯名 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 配達指定時間帯VO : Base.Base配達指定時間帯VO
    {
    }

    [Serializable]
    public partial class 配達指定時間帯LVO : 配達指定時間帯VO
    {
    }

    [Serializable]
    public partial class 配達指定時間帯CVO : BaseCVO
    {
        /// <summary>
        /// There is one condition per VO column, with the same names and no nested CVO.
        /// </summary>
        public StringCondValue 配達指定時間帯ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 配達指定時間帯名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
    }

    public partial class 配達指定時間帯DAO : BaseDAO<配達指定時間帯LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base配達指定時間帯Logic : BaseLogic<配達指定時間帯VO, 配達指定時間帯LVO, 配達指定時間帯CVO, 配達指定時間帯DAO>
    {
        /// <summary>
        /// Hands the login user and DBUtil to BaseLogic. The derived 配達指定時間帯Logic makes dbUtil
        /// optional.
        /// </summary>
        public Base配達指定時間帯Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join to GetList. With all
        /// defaults there are no conditions, no row limit and the start row is 0.
        /// </summary>
        public List<配達指定時間帯LVO> Get配達指定時間帯LVOList(配達指定時間帯CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row by key through GetByPK, with an optional join.
        /// </summary>
        public 配達指定時間帯LVO Get配達指定時間帯LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Returns an LVOList instead of a List and takes no row limit or start row. It gives the
        /// rows GetListBy selects for this 伝票種別ID value, in sortInfo order.
        /// </summary>
        public LVOList<配達指定時間帯LVO, 配達指定時間帯VO> Get配達指定時間帯LVOListBy伝票種別ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            // The column is named as text. Renaming the 伝票種別ID property will not update this
            // string, so it has to be changed by hand.
            return GetListBy("伝票種別ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 配達指定時間帯Logic : Base.Base配達指定時間帯Logic
    {
        /// <summary>
        /// dbUtil may be omitted, and then null is passed to the base.
        /// </summary>
        public 配達指定時間帯Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
