// The table family 名称: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Eight columns: two codes, three values, an IntValue order and two display flags as strings.
    /// 名称VO adds two 名称VO members for those flags; the LVO adds nothing and the DAO declares no
    /// joins.
    /// </summary>
    [Serializable]
    public class Base名称VO : BaseRow
    {
        public StringValue 名称種別コード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The row has two code columns, 名称種別コード and 名称コード; Get名称LVOListBy名称種別コード queries on the
        /// first one alone.
        /// </summary>
        public StringValue 名称コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名称値1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名称値2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名称値3 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is the one IntValue column, with an IntCondValue counterpart below.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 初期表示 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 名称VO : Base.Base名称VO
    {
        /// <summary>
        /// A 名称VO held on a 名称VO, next to the 初期表示 string column. It has no Code attribute, unlike
        /// 表示Name below.
        /// </summary>
        public 名称VO 初期表示Name { get { return Get<名称VO>(); } set { Set(value); } }
        /// <summary>
        /// Apart from its name, the Code("表示") attribute naming the 表示 column is the one thing that
        /// sets this declaration apart from 初期表示Name.
        /// </summary>
        [Code("表示")] public 名称VO 表示Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 名称LVO : 名称VO
    {
    }

    [Serializable]
    public partial class 名称CVO : BaseCVO
    {
        public StringCondValue 名称種別コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名称コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名称値1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名称値2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名称値3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 初期表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// One condition per column and no nested CVO; the two 名称VO members of 名称VO have no
        /// condition here.
        /// </summary>
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 名称DAO : BaseDAO<名称LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base名称Logic : BaseLogic<名称VO, 名称LVO, 名称CVO, 名称DAO>
    {
        public Base名称Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards condition, sort, limit, start row and join to GetList as given, with startRow 0
        /// and the others null by default.
        /// </summary>
        public List<名称LVO> Get名称LVOList(名称CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Passes a single string id to GetByPK, with the optional join.
        /// </summary>
        public 名称LVO Get名称LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Unlike Get名称LVOList, this returns LVOList&lt;名称LVO, 名称VO&gt; and takes no row limit or
        /// start row.
        /// </summary>
        public LVOList<名称LVO, 名称VO> Get名称LVOListBy名称種別コード(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            // The column is named by the literal "名称種別コード", so renaming the 名称種別コード property does
            // not change which column GetListBy is given.
            return GetListBy("名称種別コード", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 名称Logic : Base.Base名称Logic
    {
        /// <summary>
        /// dbUtil may be left out here; the null default is handed to Base名称Logic, whose
        /// constructor has no default for it.
        /// </summary>
        public 名称Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
