// The table family トップメニュー: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Four columns, one of them the integer 表示順. Like the string columns, it lives behind
    /// BaseRow's Get and Set rather than in a field of this class.
    /// </summary>
    [Serializable]
    public class BaseトップメニューVO : BaseRow
    {
        public StringValue トップメニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue トップメニュー名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// メニューID is the string column that sits beside the LVO's joined メニュー row. The CVO can
        /// filter on it directly, or through the nested メニューCVO.
        /// </summary>
        public StringValue メニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class トップメニューVO : Base.BaseトップメニューVO
    {
    }

    [Serializable]
    public partial class トップメニューLVO : トップメニューVO
    {
        /// <summary>
        /// The LVO carries two joined rows, サブメニュー and メニュー. Each is paired with a Has check that
        /// passes its own property name as a literal string, so the two must be renamed together.
        /// </summary>
        public サブメニューLVO サブメニュー { get { return Get<サブメニューLVO>(); } set { Set(value); } }
        public bool Hasサブメニュー { get { return Has("サブメニュー"); } }
        public メニューLVO メニュー { get { return Get<メニューLVO>(); } set { Set(value); } }
        public bool Hasメニュー { get { return Has("メニュー"); } }
    }

    [Serializable]
    public partial class トップメニューCVO : BaseCVO
    {
        public StringCondValue トップメニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue トップメニュー名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Integer columns get IntCondValue where string columns get StringCondValue, so a
        /// condition on 表示順 is built from the integer condition type.
        /// </summary>
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public サブメニューCVO サブメニュー { get { return Get<サブメニューCVO>(); } set { Set(value); } }
        public メニューCVO メニュー { get { return Get<メニューCVO>(); } set { Set(value); } }
    }

    public partial class トップメニューDAO : BaseDAO<トップメニューLVO>
    {
        /// <summary>
        /// Each related table, サブメニュー and メニュー, gets the same trio of methods. A Join method passes
        /// useLeftJoin through, and two LeftOuterJoin overloads pass true on every call.
        /// </summary>
        public サブメニューDAO Joinサブメニュー(bool useLeftJoin = false, string alias = null) { return Join<サブメニューDAO>(useLeftJoin, alias); }
        public サブメニューDAO LeftOuterJoinサブメニュー(bool withName = false, string alias = null) { return Join<サブメニューDAO>(true, alias); }
        /// <summary>
        /// A lone string argument such as LeftOuterJoinサブメニュー("s") can only bind to this overload,
        /// because the other one begins with a bool.
        /// </summary>
        public サブメニューDAO LeftOuterJoinサブメニュー(string alias) { return Join<サブメニューDAO>(true, alias); }
        public メニューDAO Joinメニュー(bool useLeftJoin = false, string alias = null) { return Join<メニューDAO>(useLeftJoin, alias); }
        public メニューDAO LeftOuterJoinメニュー(bool withName = false, string alias = null) { return Join<メニューDAO>(true, alias); }
        public メニューDAO LeftOuterJoinメニュー(string alias) { return Join<メニューDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseトップメニューLogic : BaseLogic<トップメニューVO, トップメニューLVO, トップメニューCVO, トップメニューDAO>
    {
        public BaseトップメニューLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards its arguments to GetList and adds no ordering of its own. Rows come back
        /// ordered by 表示順 only if the caller passes a SortInfo that asks for it.
        /// </summary>
        public List<トップメニューLVO> GetトップメニューLVOList(トップメニューCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single-row lookup by the string key, with join passed on to GetByPK unchanged.
        /// </summary>
        public トップメニューLVO GetトップメニューLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class トップメニューLogic : Base.BaseトップメニューLogic
    {
        /// <summary>
        /// dbUtil may be omitted here; null then reaches the base constructor, which has no default
        /// of its own.
        /// </summary>
        public トップメニューLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
