// The table family 運送事業者: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row of the 運送事業者 table. Each property keeps its value in BaseRow through Get and Set, not in
    /// a field of this class, so the class holds no state of its own.
    /// </summary>
    [Serializable]
    public class Base運送事業者VO : BaseRow
    {
        public StringValue 運送事業者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 運送事業者名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// Carries related 伝票種別 rows as a list, not a column. Has伝票種別List passes the property's
        /// name to Has as text, so that string has to change whenever this property is renamed.
        /// </summary>
        public List<伝票種別VO> 伝票種別List { get { return Get<List<伝票種別VO>>(); } set { Set(value); } }
        public bool Has伝票種別List { get { return Has("伝票種別List"); } }
        /// <summary>
        /// Carries a related 利用運送事業者 row. As with the list above, Has利用運送事業者 names the property in
        /// a string literal that must match the property name.
        /// </summary>
        public 利用運送事業者VO 利用運送事業者 { get { return Get<利用運送事業者VO>(); } set { Set(value); } }
        public bool Has利用運送事業者 { get { return Has("利用運送事業者"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 運送事業者VO : Base.Base運送事業者VO
    {
    }

    [Serializable]
    public partial class 運送事業者LVO : 運送事業者VO
    {
    }

    [Serializable]
    public partial class 運送事業者CVO : BaseCVO
    {
        /// <summary>
        /// Each condition property matches one column of the VO, so a new column needs a property
        /// here as well as in Base運送事業者VO.
        /// </summary>
        public StringCondValue 運送事業者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 運送事業者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Puts conditions on related 伝票種別 rows through a nested CVO rather than on a column of
        /// this table.
        /// </summary>
        public 伝票種別CVO 伝票種別 { get { return Get<伝票種別CVO>(); } set { Set(value); } }
    }

    public partial class 運送事業者DAO : BaseDAO<運送事業者LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base運送事業者Logic : BaseLogic<運送事業者VO, 運送事業者LVO, 運送事業者CVO, 運送事業者DAO>
    {
        /// <summary>
        /// Hands the login user and DBUtil unchanged to BaseLogic. Here dbUtil is required, while
        /// the derived 運送事業者Logic lets callers omit it.
        /// </summary>
        public Base運送事業者Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join to GetList. Every argument
        /// has a default, so a bare call gives GetList null conditions, no row limit and a start
        /// row of 0.
        /// </summary>
        public List<運送事業者LVO> Get運送事業者LVOList(運送事業者CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row by key through GetByPK, with an optional join.
        /// </summary>
        public 運送事業者LVO Get運送事業者LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 運送事業者Logic : Base.Base運送事業者Logic
    {
        /// <summary>
        /// Callers construct this class. If dbUtil is omitted, null goes through to BaseLogic.
        /// </summary>
        public 運送事業者Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
