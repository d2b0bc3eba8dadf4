// The table family 在庫Ex: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row class for 在庫Ex. Each column is a property whose getter and setter call the inherited Get
    /// and Set without passing a key, so callers read and write the typed Value wrappers rather
    /// than raw strings, ints or dates.
    /// </summary>
    [Serializable]
    public class Base在庫ExVO : BaseRow
    {
        public StringValue 在庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The five quantity columns, 数量 through 発注数, are separate IntValue columns. None of them
        /// is computed from the others in this class, so any rule that ties them together has to be
        /// kept by the code that sets them.
        /// </summary>
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注文数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注文可能数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 注残数 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 発注数 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 最終入庫日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public DateTimeValue 最終出荷日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 在庫ExVO : Base.Base在庫ExVO
    {
    }

    [Serializable]
    public partial class 在庫ExLVO : 在庫ExVO
    {
        /// <summary>
        /// The joined row adds only 状態Name, a 名称VO named after the 状態 column. This family has no
        /// Has checks and no DAO join methods.
        /// </summary>
        public 名称VO 状態Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 在庫ExCVO : BaseCVO
    {
        /// <summary>
        /// There is one condition per row column, with the same name and the matching String, Int
        /// or DateTime kind. When a column is added to Base在庫ExVO, keep this list in step with it.
        /// </summary>
        public StringCondValue 在庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注文数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注文可能数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 注残数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 発注数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 最終入庫日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 最終出荷日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 在庫ExDAO : BaseDAO<在庫ExLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base在庫ExLogic : BaseLogic<在庫ExVO, 在庫ExLVO, 在庫ExCVO, 在庫ExDAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. The 在庫ExLogic constructor below makes it optional.
        /// </summary>
        public Base在庫ExLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join unchanged to the inherited
        /// GetList and returns its list. The defaults mean no condition, no sort, no limit and a
        /// start at row 0.
        /// </summary>
        public List<在庫ExLVO> Get在庫ExLVOList(在庫ExCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one joined row by its key string through the inherited GetByPK and passes join
        /// on as given.
        /// </summary>
        public 在庫ExLVO Get在庫ExLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 在庫ExLogic : Base.Base在庫ExLogic
    {
        /// <summary>
        /// Lets callers leave out dbUtil. In that case null is handed on to the base constructor.
        /// </summary>
        public 在庫ExLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
