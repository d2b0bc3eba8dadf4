// The table family サブメニュー: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A submenu row with a トップメニューID, a name, a メニューID and an integer 表示順; its LVO can also carry
    /// the joined メニュー row.
    /// </summary>
    [Serializable]
    public class BaseサブメニューVO : BaseRow
    {
        public StringValue サブメニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue トップメニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue サブメニュー名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メニューID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class サブメニューVO : Base.BaseサブメニューVO
    {
    }

    [Serializable]
    public partial class サブメニューLVO : サブメニューVO
    {
        /// <summary>
        /// Joined メニュー row, reached through the DAO's Joinメニュー or LeftOuterJoinメニュー; Hasメニュー
        /// reports whether one is held.
        /// </summary>
        public メニューLVO メニュー { get { return Get<メニューLVO>(); } set { Set(value); } }
        /// <summary>
        /// The literal passed to Has matches the property name above, and the two are kept in step
        /// by hand.
        /// </summary>
        public bool Hasメニュー { get { return Has("メニュー"); } }
    }

    [Serializable]
    public partial class サブメニューCVO : BaseCVO
    {
        /// <summary>
        /// Setting, say, トップメニューID.Equal filters on that column, the way 名称Logic sets
        /// 名称種別コード.Equal.
        /// </summary>
        public StringCondValue サブメニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue トップメニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue サブメニュー名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニューID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Nested condition for the joined メニュー's columns, of the same kind as 注文明細CVO's 商品
        /// condition.
        /// </summary>
        public メニューCVO メニュー { get { return Get<メニューCVO>(); } set { Set(value); } }
    }

    public partial class サブメニューDAO : BaseDAO<サブメニューLVO>
    {
        /// <summary>
        /// An inner join unless useLeftJoin is true; the alias goes on to Join unchanged.
        /// </summary>
        public メニューDAO Joinメニュー(bool useLeftJoin = false, string alias = null) { return Join<メニューDAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always a left join; a call with no arguments binds to this overload, and a call with one
        /// string binds to the next one.
        /// </summary>
        public メニューDAO LeftOuterJoinメニュー(bool withName = false, string alias = null) { return Join<メニューDAO>(true, alias); }
        public メニューDAO LeftOuterJoinメニュー(string alias) { return Join<メニューDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseサブメニューLogic : BaseLogic<サブメニューVO, サブメニューLVO, サブメニューCVO, サブメニューDAO>
    {
        /// <summary>
        /// Both arguments are handed to BaseLogic; the subclass below makes dbUtil optional.
        /// </summary>
        public BaseサブメニューLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards to BaseLogic.GetList; a null maxRows and a startRow of 0 are passed when the
        /// caller gives neither.
        /// </summary>
        public List<サブメニューLVO> GetサブメニューLVOList(サブメニューCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Reads one submenu by key through BaseLogic.GetByPK; join is handed on unchanged.
        /// </summary>
        public サブメニューLVO GetサブメニューLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class サブメニューLogic : Base.BaseサブメニューLogic
    {
        /// <summary>
        /// Construct with a null dbUtil outside a Use block, or with the block's DBUtil to read
        /// through it, as 注文Logic does.
        /// </summary>
        public サブメニューLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
