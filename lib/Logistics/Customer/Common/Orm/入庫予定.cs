// The table family 入庫予定: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A header row: 仕入先ID points at a 仕入先 row and 入庫予定明細List holds its lines. 入庫 rows point back
    /// here through their own 入庫予定ID.
    /// </summary>
    [Serializable]
    public class Base入庫予定VO : BaseRow
    {
        public StringValue 入庫予定ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 発注日 and 予定日 are both DateTimeValue, with DateTimeCondValue twins in 入庫予定CVO.
        /// </summary>
        public DateTimeValue 発注日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public DateTimeValue 予定日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The status is a plain string; 入庫予定LVO adds ステータスName under the code "入庫予定ステータス".
        /// </summary>
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// Unlike 仕入先's contact list, this list sits on the base VO, so every 入庫予定VO has it. Its
        /// rows carry 入庫予定ID, the column Get入庫予定明細LVOListBy入庫予定ID selects by.
        /// </summary>
        public List<入庫予定明細VO> 入庫予定明細List { get { return Get<List<入庫予定明細VO>>(); } set { Set(value); } }
        /// <summary>
        /// The literal must match the list property's name.
        /// </summary>
        public bool Has入庫予定明細List { get { return Has("入庫予定明細List"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 入庫予定VO : Base.Base入庫予定VO
    {
    }

    [Serializable]
    public partial class 入庫予定LVO : 入庫予定VO
    {
        /// <summary>
        /// 仕入先 holds one 仕入先LVO and is the object side of Join仕入先 in 入庫予定DAO.
        /// </summary>
        public 仕入先LVO 仕入先 { get { return Get<仕入先LVO>(); } set { Set(value); } }
        public bool Has仕入先 { get { return Has("仕入先"); } }
        [Code("入庫予定ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 入庫予定CVO : BaseCVO
    {
        public StringCondValue 入庫予定ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 発注日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 予定日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// The nested conditions carry 仕入先 columns and 入庫予定明細 columns inside one 入庫予定CVO.
        /// </summary>
        public 仕入先CVO 仕入先 { get { return Get<仕入先CVO>(); } set { Set(value); } }
        public 入庫予定明細CVO 入庫予定明細 { get { return Get<入庫予定明細CVO>(); } set { Set(value); } }
    }

    public partial class 入庫予定DAO : BaseDAO<入庫予定LVO>
    {
        /// <summary>
        /// Hands useLeftJoin and alias to BaseDAO.Join and returns the joined 仕入先DAO rather than
        /// this DAO.
        /// </summary>
        public 仕入先DAO Join仕入先(bool useLeftJoin = false, string alias = null) { return Join<仕入先DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Fixes the left-join flag at true, the same as Join仕入先(true, alias). A call with no
        /// arguments binds here rather than to the string overload.
        /// </summary>
        public 仕入先DAO LeftOuterJoin仕入先(bool withName = false, string alias = null) { return Join<仕入先DAO>(true, alias); }
        /// <summary>
        /// Picked when the only argument is a string alias; it also joins with true.
        /// </summary>
        public 仕入先DAO LeftOuterJoin仕入先(string alias) { return Join<仕入先DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base入庫予定Logic : BaseLogic<入庫予定VO, 入庫予定LVO, 入庫予定CVO, 入庫予定DAO>
    {
        public Base入庫予定Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards conditions, sort, paging and join to GetList.
        /// </summary>
        public List<入庫予定LVO> Get入庫予定LVOList(入庫予定CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// GetByPK finds the header by its id.
        /// </summary>
        public 入庫予定LVO Get入庫予定LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 入庫予定Logic : Base.Base入庫予定Logic
    {
        /// <summary>
        /// Omitting dbUtil sends null to Base入庫予定Logic.
        /// </summary>
        public 入庫予定Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
