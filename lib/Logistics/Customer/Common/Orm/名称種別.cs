// The table family 名称種別: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Three columns: code, name and update date. 名称種別VO adds a list of 名称VO rows; the LVO adds
    /// nothing and the DAO declares no Join methods.
    /// </summary>
    [Serializable]
    public class Base名称種別VO : BaseRow
    {
        public StringValue 名称種別コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名称種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 名称種別VO : Base.Base名称種別VO
    {
        /// <summary>
        /// Declared on the VO, so 名称種別LVO inherits the list. It holds whole 名称VO rows, not just
        /// their codes.
        /// </summary>
        public List<名称VO> 名称List { get { return Get<List<名称VO>>(); } set { Set(value); } }
        /// <summary>
        /// Checks by the literal "名称List"; a rename of the list property does not change this
        /// string.
        /// </summary>
        public bool Has名称List { get { return Has("名称List"); } }
    }

    [Serializable]
    public partial class 名称種別LVO : 名称種別VO
    {
    }

    [Serializable]
    public partial class 名称種別CVO : BaseCVO
    {
        public StringCondValue 名称種別コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名称種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Conditions on the related 名称 rows go here, although 名称種別DAO has no Join method for 名称.
        /// </summary>
        public 名称CVO 名称 { get { return Get<名称CVO>(); } set { Set(value); } }
    }

    public partial class 名称種別DAO : BaseDAO<名称種別LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base名称種別Logic : BaseLogic<名称種別VO, 名称種別LVO, 名称種別CVO, 名称種別DAO>
    {
        public Base名称種別Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes condition, sort, limit, start row and join straight to GetList. With the
        /// defaults, that is null, null, null, 0 and null.
        /// </summary>
        public List<名称種別LVO> Get名称種別LVOList(名称種別CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// One string id and the optional join go to GetByPK.
        /// </summary>
        public 名称種別LVO Get名称種別LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 名称種別Logic : Base.Base名称種別Logic
    {
        /// <summary>
        /// An omitted dbUtil reaches Base名称種別Logic as null.
        /// </summary>
        public 名称種別Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
