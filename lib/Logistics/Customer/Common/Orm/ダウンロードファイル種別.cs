// The table family ダウンロードファイル種別: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Declares no fields of its own. Each column accessor stores and fetches through BaseRow's Get
    /// and Set, so adding a column takes one more accessor of the same shape.
    /// </summary>
    [Serializable]
    public class Baseダウンロードファイル種別VO : BaseRow
    {
        public StringValue ダウンロードファイル種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ダウンロードファイル種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the plain string key of the related layout. The LVO adds the joined
        /// ダウンロードファイルレイアウト row beside it, and the CVO can filter either on this string or through
        /// the nested layout condition.
        /// </summary>
        public StringValue ダウンロードファイルレイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ダウンロードファイル種別VO : Base.Baseダウンロードファイル種別VO
    {
    }

    [Serializable]
    public partial class ダウンロードファイル種別LVO : ダウンロードファイル種別VO
    {
        public ダウンロードファイルレイアウトLVO ダウンロードファイルレイアウト { get { return Get<ダウンロードファイルレイアウトLVO>(); } set { Set(value); } }
        /// <summary>
        /// Has is given the literal "ダウンロードファイルレイアウト", spelled like the property above. Nothing in
        /// the code ties the two, so renaming one means editing the other by hand.
        /// </summary>
        public bool Hasダウンロードファイルレイアウト { get { return Has("ダウンロードファイルレイアウト"); } }
    }

    [Serializable]
    public partial class ダウンロードファイル種別CVO : BaseCVO
    {
        public StringCondValue ダウンロードファイル種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ダウンロードファイル種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ダウンロードファイルレイアウトID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public ダウンロードファイルレイアウトCVO ダウンロードファイルレイアウト { get { return Get<ダウンロードファイルレイアウトCVO>(); } set { Set(value); } }
    }

    public partial class ダウンロードファイル種別DAO : BaseDAO<ダウンロードファイル種別LVO>
    {
        /// <summary>
        /// This is the only join method here whose join kind the caller chooses. useLeftJoin
        /// defaults to false and reaches Join as given, so Joinダウンロードファイルレイアウト(true) makes the same
        /// Join call as the LeftOuterJoin methods.
        /// </summary>
        public ダウンロードファイルレイアウトDAO Joinダウンロードファイルレイアウト(bool useLeftJoin = false, string alias = null) { return Join<ダウンロードファイルレイアウトDAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true to Join on every call, so only the alias varies.
        /// </summary>
        public ダウンロードファイルレイアウトDAO LeftOuterJoinダウンロードファイルレイアウト(bool withName = false, string alias = null) { return Join<ダウンロードファイルレイアウトDAO>(true, alias); }
        /// <summary>
        /// This is the alias-only overload. A single string argument can only bind here, because
        /// the first parameter of the overload above is a bool. A call with no arguments can only
        /// bind above, because this one requires alias.
        /// </summary>
        public ダウンロードファイルレイアウトDAO LeftOuterJoinダウンロードファイルレイアウト(string alias) { return Join<ダウンロードファイルレイアウトDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseダウンロードファイル種別Logic : BaseLogic<ダウンロードファイル種別VO, ダウンロードファイル種別LVO, ダウンロードファイル種別CVO, ダウンロードファイル種別DAO>
    {
        public Baseダウンロードファイル種別Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList in that order. Called with
        /// no arguments, GetList receives null, null, null, 0 and null.
        /// </summary>
        public List<ダウンロードファイル種別LVO> Getダウンロードファイル種別LVOList(ダウンロードファイル種別CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Looks up one row by its string key through GetByPK, with join handed on unchanged.
        /// </summary>
        public ダウンロードファイル種別LVO Getダウンロードファイル種別LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ダウンロードファイル種別Logic : Base.Baseダウンロードファイル種別Logic
    {
        /// <summary>
        /// dbUtil is optional here although the base constructor requires it, so new
        /// ダウンロードファイル種別Logic(user) passes null down to the base.
        /// </summary>
        public ダウンロードファイル種別Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
