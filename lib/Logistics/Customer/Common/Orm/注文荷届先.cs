// The table family 注文荷届先: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Tied to its order by 注文ID, which is the first column; the row has no ID column of its own,
    /// and the postal code is split over 郵便番号1 and 郵便番号2 and the address over 住所1 to 住所3.
    /// </summary>
    [Serializable]
    public class Base注文荷届先VO : BaseRow
    {
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 得意先ID is the key column; the 得意先 object itself is declared on both the VO, in
        /// 注文荷届先.Return.cs, and the LVO.
        /// </summary>
        public StringValue 得意先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 荷届先名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 郵便番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 郵便番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 都道府県 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メールアドレス { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文荷届先VO : Base.Base注文荷届先VO
    {
    }

    [Serializable]
    public partial class 注文荷届先LVO : 注文荷届先VO
    {
        /// <summary>
        /// This declaration hides the VO-level 得意先 from 注文荷届先.Return.cs: both return
        /// Get&lt;得意先LVO&gt;(), and the static type of the reference, 注文荷届先VO or 注文荷届先LVO, chooses
        /// which property a call runs.
        /// </summary>
        public 得意先LVO 得意先 { get { return Get<得意先LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has得意先 exists only on the LVO; the VO-level 得意先 has no Has check beside it.
        /// </summary>
        public bool Has得意先 { get { return Has("得意先"); } }
    }

    [Serializable]
    public partial class 注文荷届先CVO : BaseCVO
    {
        /// <summary>
        /// Each of the twelve VO columns has a StringCondValue counterpart, and 得意先 nests the
        /// condition object for the joined 得意先 table.
        /// </summary>
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 得意先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 荷届先名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public 得意先CVO 得意先 { get { return Get<得意先CVO>(); } set { Set(value); } }
    }

    public partial class 注文荷届先DAO : BaseDAO<注文荷届先LVO>
    {
        /// <summary>
        /// Join得意先 returns the 得意先DAO with the caller's useLeftJoin flag (false by default); both
        /// LeftOuterJoin得意先 overloads always pass true, and the string overload binds when a lone
        /// alias is given.
        /// </summary>
        public 得意先DAO Join得意先(bool useLeftJoin = false, string alias = null) { return Join<得意先DAO>(useLeftJoin, alias); }
        public 得意先DAO LeftOuterJoin得意先(bool withName = false, string alias = null) { return Join<得意先DAO>(true, alias); }
        public 得意先DAO LeftOuterJoin得意先(string alias) { return Join<得意先DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文荷届先Logic : BaseLogic<注文荷届先VO, 注文荷届先LVO, 注文荷届先CVO, 注文荷届先DAO>
    {
        public Base注文荷届先Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// No GetListBy helper is defined for this table; to filter by 注文ID, set that property on
        /// the 注文荷届先CVO passed here.
        /// </summary>
        public List<注文荷届先LVO> Get注文荷届先LVOList(注文荷届先CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// id and join go to GetByPK exactly as given.
        /// </summary>
        public 注文荷届先LVO Get注文荷届先LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文荷届先Logic : Base.Base注文荷届先Logic
    {
        /// <summary>
        /// dbUtil is optional here but not on the base constructor; omitting it passes null.
        /// </summary>
        public 注文荷届先Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
