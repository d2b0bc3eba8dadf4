// The table family 出荷伝票: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Three string columns and nothing joined: 出荷伝票LVO adds no members and 出荷伝票DAO declares no
    /// Join methods.
    /// </summary>
    [Serializable]
    public class Base出荷伝票VO : BaseRow
    {
        public StringValue 出荷伝票ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 出荷ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票番号 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 出荷伝票VO : Base.Base出荷伝票VO
    {
    }

    [Serializable]
    public partial class 出荷伝票LVO : 出荷伝票VO
    {
    }

    [Serializable]
    public partial class 出荷伝票CVO : BaseCVO
    {
        /// <summary>
        /// One condition per column, all StringCondValue. There is no nested CVO, in step with the
        /// empty 出荷伝票LVO.
        /// </summary>
        public StringCondValue 出荷伝票ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 出荷ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 出荷伝票DAO : BaseDAO<出荷伝票LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base出荷伝票Logic : BaseLogic<出荷伝票VO, 出荷伝票LVO, 出荷伝票CVO, 出荷伝票DAO>
    {
        public Base出荷伝票Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes the condition, sort, limit, start row and join to GetList as given. startRow
        /// defaults to 0 and maxRows to null.
        /// </summary>
        public List<出荷伝票LVO> Get出荷伝票LVOList(出荷伝票CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Hands the single string id and optional join to GetByPK and returns its result.
        /// </summary>
        public 出荷伝票LVO Get出荷伝票LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 出荷伝票Logic : Base.Base出荷伝票Logic
    {
        /// <summary>
        /// Lets callers omit dbUtil; the null default then reaches Base出荷伝票Logic's constructor,
        /// which takes dbUtil without a default.
        /// </summary>
        public 出荷伝票Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
