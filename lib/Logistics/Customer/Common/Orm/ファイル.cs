// The table family ファイル: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The ファイル column is a BytesValue. The other seven columns are four strings, the two IntValue
    /// columns サイズ and データ件数, and the DateTimeValue 更新日.
    /// </summary>
    [Serializable]
    public class BaseファイルVO : BaseRow
    {
        public StringValue ファイルID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue ファイル種別 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ファイル名 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue サイズ { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue データ件数 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// ファイル is the only BytesValue column in this file. ファイルCVO declares no counterpart for it,
        /// so no condition on it can be set through that type.
        /// </summary>
        public BytesValue ファイル { get { return Get<BytesValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新ユーザID is the string column. The LVO's 更新ユーザ holds a joined ユーザLVO, and the DAO reaches
        /// that table through Join更新ユーザ.
        /// </summary>
        public StringValue 更新ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ファイルVO : Base.BaseファイルVO
    {
    }

    [Serializable]
    public partial class ファイルLVO : ファイルVO
    {
        public ユーザLVO 更新ユーザ { get { return Get<ユーザLVO>(); } set { Set(value); } }
        /// <summary>
        /// Passes the literal "更新ユーザ", spelled like the property above, so the two have to be
        /// renamed together.
        /// </summary>
        public bool Has更新ユーザ { get { return Has("更新ユーザ"); } }
    }

    [Serializable]
    public partial class ファイルCVO : BaseCVO
    {
        public StringCondValue ファイルID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 uses DateTimeCondValue to match its DateTimeValue column. It is the only date-typed
        /// condition in this CVO.
        /// </summary>
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue ファイル種別 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ファイル名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue サイズ { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue データ件数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 更新ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Nested ユーザCVO for conditions on columns of the joined ユーザ table, as opposed to the
        /// 更新ユーザID string filter above.
        /// </summary>
        public ユーザCVO 更新ユーザ { get { return Get<ユーザCVO>(); } set { Set(value); } }
    }

    public partial class ファイルDAO : BaseDAO<ファイルLVO>
    {
        /// <summary>
        /// The same trio as the other join-bearing tables. Join更新ユーザ passes useLeftJoin through,
        /// and both LeftOuterJoin更新ユーザ overloads pass true to Join.
        /// </summary>
        public ユーザDAO Join更新ユーザ(bool useLeftJoin = false, string alias = null) { return Join<ユーザDAO>(useLeftJoin, alias); }
        public ユーザDAO LeftOuterJoin更新ユーザ(bool withName = false, string alias = null) { return Join<ユーザDAO>(true, alias); }
        public ユーザDAO LeftOuterJoin更新ユーザ(string alias) { return Join<ユーザDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseファイルLogic : BaseLogic<ファイルVO, ファイルLVO, ファイルCVO, ファイルDAO>
    {
        public BaseファイルLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList in that order. A bare call
        /// hands over null, null, null, 0 and null.
        /// </summary>
        public List<ファイルLVO> GetファイルLVOList(ファイルCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Looks up one row by its string key through GetByPK, handing join along as given.
        /// </summary>
        public ファイルLVO GetファイルLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ファイルLogic : Base.BaseファイルLogic
    {
        /// <summary>
        /// dbUtil is optional here but required by the base constructor, so omitting it sends null
        /// down.
        /// </summary>
        public ファイルLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
