// The table family 掲示板: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row class for 掲示板 with seven columns. Three are DateTimeValue (掲載開始日, 掲載終了日, 更新日) and the
    /// other four are StringValue.
    /// </summary>
    [Serializable]
    public class Base掲示板VO : BaseRow
    {
        public StringValue 掲示板ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue タイトル名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 重要度 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 掲載開始日 and 掲載終了日 are independent date columns. Nothing in this class keeps the start
        /// before the end, so that order depends on whoever sets them.
        /// </summary>
        public DateTimeValue 掲載開始日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public DateTimeValue 掲載終了日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue コメント { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 掲示板VO : Base.Base掲示板VO
    {
    }

    [Serializable]
    public partial class 掲示板LVO : 掲示板VO
    {
        /// <summary>
        /// 重要度Name is the joined row's only addition, a 名称VO named after the 重要度 column. The DAO
        /// declares no joins for this family.
        /// </summary>
        public 名称VO 重要度Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 掲示板CVO : BaseCVO
    {
        /// <summary>
        /// One condition per row column, with the same names and kinds. Keep this list in step with
        /// Base掲示板VO.
        /// </summary>
        public StringCondValue 掲示板ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue タイトル名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 重要度 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 掲載開始日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 掲載終了日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue コメント { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 掲示板DAO : BaseDAO<掲示板LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base掲示板Logic : BaseLogic<掲示板VO, 掲示板LVO, 掲示板CVO, 掲示板DAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. 掲示板Logic makes it optional.
        /// </summary>
        public Base掲示板Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes its arguments straight to the inherited GetList and returns the result. The
        /// defaults mean no condition, no sort, no limit and start row 0.
        /// </summary>
        public List<掲示板LVO> Get掲示板LVOList(掲示板CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one 掲示板LVO by key through the inherited GetByPK, forwarding join as given.
        /// </summary>
        public 掲示板LVO Get掲示板LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 掲示板Logic : Base.Base掲示板Logic
    {
        /// <summary>
        /// With dbUtil left out, null is passed on to the base constructor.
        /// </summary>
        public 掲示板Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
