// The table family 得意先: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row class for 得意先 with eighteen columns. 更新日 is a DateTimeValue and every other column is a
    /// StringValue. Each property goes through the inherited Get and Set without naming a key.
    /// </summary>
    [Serializable]
    public class Base得意先VO : BaseRow
    {
        public StringValue 得意先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 得意先コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 得意先名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 得意先名カナ { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The postal code is kept in two string columns, 郵便番号1 and 郵便番号2. Nothing here joins or
        /// checks them, so code that builds or splits a full code has to handle both parts itself.
        /// </summary>
        public StringValue 郵便番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 郵便番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 都道府県 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The address is split the same way, over 都道府県 and 住所1 to 住所3. Each part is its own column
        /// and has its own condition below.
        /// </summary>
        public StringValue 住所1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メールアドレス { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ホームページ { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 個人法人 and 表示 are plain StringValue columns. The 得意先LVO adds no Name lookup for either of
        /// them, so any display text for their values has to come from elsewhere.
        /// </summary>
        public StringValue 個人法人 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 is the only date column in this family and the only column that is not a string.
        /// </summary>
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 得意先VO : Base.Base得意先VO
    {
    }

    [Serializable]
    public partial class 得意先LVO : 得意先VO
    {
    }

    [Serializable]
    public partial class 得意先CVO : BaseCVO
    {
        /// <summary>
        /// The conditions mirror the row columns one for one, with the same names and order: 更新日 is
        /// a DateTimeCondValue and the rest are StringCondValue. There are no conditions on joined
        /// tables, which matches the empty 得意先DAO and 得意先LVO.
        /// </summary>
        public StringCondValue 得意先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 得意先コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 得意先名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 得意先名カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ホームページ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 個人法人 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 得意先DAO : BaseDAO<得意先LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base得意先Logic : BaseLogic<得意先VO, 得意先LVO, 得意先CVO, 得意先DAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. 得意先Logic below supplies a null default.
        /// </summary>
        public Base得意先Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, limit, start row and join to the inherited GetList
        /// unchanged and returns its list. Calling it with no arguments means no condition, no
        /// sort, no limit and a start at row 0.
        /// </summary>
        public List<得意先LVO> Get得意先LVOList(得意先CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one 得意先LVO by its key string through the inherited GetByPK. join is passed
        /// through as given.
        /// </summary>
        public 得意先LVO Get得意先LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 得意先Logic : Base.Base得意先Logic
    {
        /// <summary>
        /// dbUtil may be left out. It then reaches the base constructor as null.
        /// </summary>
        public 得意先Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
