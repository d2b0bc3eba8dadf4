// The table family メニューグループ: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Three columns: two strings and the integer 表示順.
    /// </summary>
    [Serializable]
    public class BaseメニューグループVO : BaseRow
    {
        public StringValue メニューグループID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メニューグループ名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is an IntValue that this file never sorts by. Callers wanting that order pass a
        /// SortInfo to the list method.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class メニューグループVO : Base.BaseメニューグループVO
    {
    }

    [Serializable]
    public partial class メニューグループLVO : メニューグループVO
    {
    }

    [Serializable]
    public partial class メニューグループCVO : BaseCVO
    {
        /// <summary>
        /// One condition per VO column, in the same order, with 表示順 as an IntCondValue.
        /// </summary>
        public StringCondValue メニューグループID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニューグループ名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
    }

    public partial class メニューグループDAO : BaseDAO<メニューグループLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseメニューグループLogic : BaseLogic<メニューグループVO, メニューグループLVO, メニューグループCVO, メニューグループDAO>
    {
        public BaseメニューグループLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList. A bare call passes null,
        /// null, null, 0 and null.
        /// </summary>
        public List<メニューグループLVO> GetメニューグループLVOList(メニューグループCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single-row lookup by string key via GetByPK, join passed on as given.
        /// </summary>
        public メニューグループLVO GetメニューグループLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class メニューグループLogic : Base.BaseメニューグループLogic
    {
        /// <summary>
        /// dbUtil defaults to null, which is passed straight to the base constructor.
        /// </summary>
        public メニューグループLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
