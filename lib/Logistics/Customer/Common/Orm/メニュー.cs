// The table family メニュー: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Six columns: five strings and the DateTimeValue 更新日. This table has no joined row, no join
    /// method and no lookup beyond the list and key reads below.
    /// </summary>
    [Serializable]
    public class BaseメニューVO : BaseRow
    {
        public StringValue メニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メニュー名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// URL and アセンブリ名 are stored as plain StringValue columns, and nothing in this file reads
        /// or checks their content.
        /// </summary>
        public StringValue URL { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue アセンブリ名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class メニューVO : Base.BaseメニューVO
    {
    }

    [Serializable]
    public partial class メニューLVO : メニューVO
    {
    }

    [Serializable]
    public partial class メニューCVO : BaseCVO
    {
        /// <summary>
        /// The CVO mirrors the VO one for one. Each StringValue column becomes a StringCondValue,
        /// and 更新日 becomes a DateTimeCondValue.
        /// </summary>
        public StringCondValue メニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニュー名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue URL { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue アセンブリ名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class メニューDAO : BaseDAO<メニューLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseメニューLogic : BaseLogic<メニューVO, メニューLVO, メニューCVO, メニューDAO>
    {
        public BaseメニューLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Hands cvo, sortInfo, maxRows, startRow and join to GetList in that order. With no
        /// arguments, GetList sees null, null, null, 0 and null.
        /// </summary>
        public List<メニューLVO> GetメニューLVOList(メニューCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Reads one row by its string key through GetByPK, passing join unchanged.
        /// </summary>
        public メニューLVO GetメニューLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class メニューLogic : Base.BaseメニューLogic
    {
        /// <summary>
        /// Lets callers omit dbUtil, in which case null goes to the base constructor that otherwise
        /// demands it.
        /// </summary>
        public メニューLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
