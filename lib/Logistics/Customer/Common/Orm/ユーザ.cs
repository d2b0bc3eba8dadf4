// The table family ユーザ: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Seven columns, all of them StringValue. ファイルLVO's 更新ユーザ property holds a ユーザLVO, which
    /// derives from the VO built on this base.
    /// </summary>
    [Serializable]
    public class BaseユーザVO : BaseRow
    {
        public StringValue ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// ログインID and ユーザID are separate string columns. No method here takes a ログインID directly, so
        /// lookups by it go through a ユーザCVO condition in GetユーザLVOList.
        /// </summary>
        public StringValue ログインID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue パスワード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ユーザ区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 姓 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 顧客権限 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ユーザVO : Base.BaseユーザVO
    {
    }

    [Serializable]
    public partial class ユーザLVO : ユーザVO
    {
    }

    [Serializable]
    public partial class ユーザCVO : BaseCVO
    {
        /// <summary>
        /// Every VO column has a StringCondValue counterpart here, listed in the same order as the
        /// VO.
        /// </summary>
        public StringCondValue ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ログインID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue パスワード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ユーザ区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 姓 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 顧客権限 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class ユーザDAO : BaseDAO<ユーザLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseユーザLogic : BaseLogic<ユーザVO, ユーザLVO, ユーザCVO, ユーザDAO>
    {
        public BaseユーザLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList in that order. Defaults
        /// arrive there as null, null, null, 0 and null.
        /// </summary>
        public List<ユーザLVO> GetユーザLVOList(ユーザCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single-row lookup by string key through GetByPK, join handed on unchanged.
        /// </summary>
        public ユーザLVO GetユーザLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ユーザLogic : Base.BaseユーザLogic
    {
        /// <summary>
        /// dbUtil is optional here. Leaving it out passes null to the base constructor, where it
        /// has no default.
        /// </summary>
        public ユーザLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
