// The table family 顧客組織: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row of the 顧客組織 table. The values live in BaseRow through Get and Set, and the class has no
    /// related-row properties.
    /// </summary>
    [Serializable]
    public class Base顧客組織VO : BaseRow
    {
        public StringValue 顧客組織ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 組織コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 組織名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 親組織ID and 階層 are plain columns here. No property returns a parent or child row, so
        /// moving through the hierarchy takes further queries using these values.
        /// </summary>
        public StringValue 親組織ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 階層 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// The postal code is stored as two string columns, split the same way as the two text
        /// boxes of the PostCodeAjax control.
        /// </summary>
        public StringValue 郵便番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 郵便番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 都道府県 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 住所3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メールアドレス { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// A column of the same name also exists on 顧客ユーザ.
        /// </summary>
        public StringValue メニューグループID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 顧客組織VO : Base.Base顧客組織VO
    {
    }

    [Serializable]
    public partial class 顧客組織LVO : 顧客組織VO
    {
    }

    [Serializable]
    public partial class 顧客組織CVO : BaseCVO
    {
        /// <summary>
        /// There is one condition per VO column with the same names. The class has no nested CVO,
        /// so organizations can only be filtered on their own columns.
        /// </summary>
        public StringCondValue 顧客組織ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 組織コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 組織名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// A condition on 親組織ID selects the organizations directly below a given parent by value.
        /// </summary>
        public StringCondValue 親組織ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 階層 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニューグループID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 顧客組織DAO : BaseDAO<顧客組織LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base顧客組織Logic : BaseLogic<顧客組織VO, 顧客組織LVO, 顧客組織CVO, 顧客組織DAO>
    {
        /// <summary>
        /// Hands the login user and DBUtil to BaseLogic. 顧客組織Logic makes dbUtil optional.
        /// </summary>
        public Base顧客組織Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join to GetList. All default to
        /// "no restriction" and a start row of 0.
        /// </summary>
        public List<顧客組織LVO> Get顧客組織LVOList(顧客組織CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one organization by key through GetByPK, with an optional join.
        /// </summary>
        public 顧客組織LVO Get顧客組織LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 顧客組織Logic : Base.Base顧客組織Logic
    {
        /// <summary>
        /// dbUtil may be omitted, and then null is passed to the base.
        /// </summary>
        public 顧客組織Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
