// The table family 注文依頼主: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row class for 注文依頼主 with eleven StringValue columns: 注文ID, 依頼者名, the postal code, address,
    /// phone, FAX and mail columns. Base注文VO holds one of these rows as its 注文依頼主 child.
    /// </summary>
    [Serializable]
    public class Base注文依頼主VO : BaseRow
    {
        /// <summary>
        /// 注文ID is a plain string column. The shown code neither checks it against 注文 nor declares
        /// a join to 注文.
        /// </summary>
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 依頼者名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The postal code is split into two columns and the address into 都道府県 and 住所1 to 住所3, the
        /// same layout 得意先 uses. Code that copies between the two families can therefore map the
        /// columns name by name.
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
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文依頼主VO : Base.Base注文依頼主VO
    {
    }

    [Serializable]
    public partial class 注文依頼主LVO : 注文依頼主VO
    {
    }

    [Serializable]
    public partial class 注文依頼主CVO : BaseCVO
    {
        /// <summary>
        /// One StringCondValue per row column, with the same names and order. There are no nested
        /// conditions because 注文依頼主DAO declares no joins.
        /// </summary>
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 依頼者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 注文依頼主DAO : BaseDAO<注文依頼主LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文依頼主Logic : BaseLogic<注文依頼主VO, 注文依頼主LVO, 注文依頼主CVO, 注文依頼主DAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. 注文依頼主Logic makes it optional.
        /// </summary>
        public Base注文依頼主Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes the condition, sort, limit, start row and join to the inherited GetList and
        /// returns its list unchanged. With no arguments it means no condition, no sort, no limit
        /// and start row 0.
        /// </summary>
        public List<注文依頼主LVO> Get注文依頼主LVOList(注文依頼主CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one 注文依頼主LVO by its key string through the inherited GetByPK, passing join
        /// through as given.
        /// </summary>
        public 注文依頼主LVO Get注文依頼主LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文依頼主Logic : Base.Base注文依頼主Logic
    {
        /// <summary>
        /// dbUtil may be left out. It then reaches the base constructor as null.
        /// </summary>
        public 注文依頼主Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
