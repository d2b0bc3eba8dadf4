// The table family 出荷明細: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Four columns: three string keys and an IntValue quantity. The subclasses add the joined 注文明細
    /// row and its join, and repeat [Serializable] because that attribute is not inherited.
    /// </summary>
    [Serializable]
    public class Base出荷明細VO : BaseRow
    {
        public StringValue 出荷明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 出荷ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 数量 is the row's one numeric column, an IntValue; its condition below is the matching
        /// IntCondValue.
        /// </summary>
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 出荷明細VO : Base.Base出荷明細VO
    {
    }

    [Serializable]
    public partial class 出荷明細LVO : 出荷明細VO
    {
        public 注文明細LVO 注文明細 { get { return Get<注文明細LVO>(); } set { Set(value); } }
        /// <summary>
        /// Checks by the literal "注文明細", so a rename of the 注文明細 property leaves this string as it
        /// was.
        /// </summary>
        public bool Has注文明細 { get { return Has("注文明細"); } }
    }

    [Serializable]
    public partial class 出荷明細CVO : BaseCVO
    {
        public StringCondValue 出荷明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 出荷ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// The nested 注文明細CVO carries conditions on the joined 注文明細 row, the same table Join注文明細
        /// reaches.
        /// </summary>
        public 注文明細CVO 注文明細 { get { return Get<注文明細CVO>(); } set { Set(value); } }
    }

    public partial class 出荷明細DAO : BaseDAO<出荷明細LVO>
    {
        /// <summary>
        /// Inner join by default, or left when useLeftJoin is true. Returns 注文明細DAO so the caller
        /// goes on from the joined table.
        /// </summary>
        public 注文明細DAO Join注文明細(bool useLeftJoin = false, string alias = null) { return Join<注文明細DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true to Join, so this always gives a left outer join.
        /// </summary>
        public 注文明細DAO LeftOuterJoin注文明細(bool withName = false, string alias = null) { return Join<注文明細DAO>(true, alias); }
        /// <summary>
        /// The alias-only overload: one string argument binds here, and a call with no arguments
        /// can only reach the bool overload above.
        /// </summary>
        public 注文明細DAO LeftOuterJoin注文明細(string alias) { return Join<注文明細DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base出荷明細Logic : BaseLogic<出荷明細VO, 出荷明細LVO, 出荷明細CVO, 出荷明細DAO>
    {
        public Base出荷明細Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards condition, sort, row limit, start row and join to GetList. With the defaults,
        /// these are null, null, null, 0 and null.
        /// </summary>
        public List<出荷明細LVO> Get出荷明細LVOList(出荷明細CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Passes the single string id and join to GetByPK.
        /// </summary>
        public 出荷明細LVO Get出荷明細LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 出荷明細Logic : Base.Base出荷明細Logic
    {
        /// <summary>
        /// dbUtil is optional here but not in the base, so omitting it passes null through to
        /// Base出荷明細Logic.
        /// </summary>
        public 出荷明細Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
