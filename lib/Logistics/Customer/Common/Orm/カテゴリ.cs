// The table family カテゴリ: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A category row with a name, an integer display order and a date-time 更新日; its LVO adds no
    /// joined rows.
    /// </summary>
    [Serializable]
    public class BaseカテゴリVO : BaseRow
    {
        public StringValue カテゴリID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue カテゴリ名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is an IntValue and 更新日 a DateTimeValue, matched by IntCondValue and
        /// DateTimeCondValue in the CVO below.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class カテゴリVO : Base.BaseカテゴリVO
    {
    }

    [Serializable]
    public partial class カテゴリLVO : カテゴリVO
    {
    }

    [Serializable]
    public partial class カテゴリCVO : BaseCVO
    {
        /// <summary>
        /// One condition value per column, of the matching kind, so filters on 表示順 and 更新日 use the
        /// integer and date-time condition types.
        /// </summary>
        public StringCondValue カテゴリID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue カテゴリ名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class カテゴリDAO : BaseDAO<カテゴリLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseカテゴリLogic : BaseLogic<カテゴリVO, カテゴリLVO, カテゴリCVO, カテゴリDAO>
    {
        /// <summary>
        /// BaseLogic keeps the user and DBUtil; カテゴリLogic below is the class to construct, with
        /// dbUtil optional.
        /// </summary>
        public BaseカテゴリLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards to BaseLogic.GetList; to get a single row or null, 名称Logic fills the CVO and
        /// takes FirstOrDefault of such a list.
        /// </summary>
        public List<カテゴリLVO> GetカテゴリLVOList(カテゴリCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Reads one row by key through BaseLogic.GetByPK, passing join along unchanged.
        /// </summary>
        public カテゴリLVO GetカテゴリLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class カテゴリLogic : Base.BaseカテゴリLogic
    {
        /// <summary>
        /// 注文Logic passes its Use block's DBUtil when it builds Logic objects there; elsewhere,
        /// dbUtil may be omitted.
        /// </summary>
        public カテゴリLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
