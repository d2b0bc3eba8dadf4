// The table family 商品キーワード: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Maps the 商品キーワード table, a keyword ID and name with an integer 表示順 and an update date, onto
    /// the same VO, LVO, CVO, DAO and Logic shapes used by the other tables. The base row holds the
    /// columns and the CVO holds matching conditions. Base商品キーワードLogic reads rows through GetList
    /// and GetByPK, and its DAO declares no joins of its own.
    /// </summary>
    [Serializable]
    public class Base商品キーワードVO : BaseRow
    {
        public StringValue 商品キーワードID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品キーワード名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 表示順 is the only int column here; the ID and name beside it are strings.
        /// </summary>
        public IntValue 表示順 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品キーワードVO : Base.Base商品キーワードVO
    {
    }

    [Serializable]
    public partial class 商品キーワードLVO : 商品キーワードVO
    {
    }

    [Serializable]
    public partial class 商品キーワードCVO : BaseCVO
    {
        public StringCondValue 商品キーワードID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品キーワード名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// The IntCondValue on 表示順 lets a query condition treat it as a number rather than as text.
        /// </summary>
        public IntCondValue 表示順 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 商品キーワードDAO : BaseDAO<商品キーワードLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品キーワードLogic : BaseLogic<商品キーワードVO, 商品キーワードLVO, 商品キーワードCVO, 商品キーワードDAO>
    {
        public Base商品キーワードLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Lists keyword rows by forwarding cvo, sortInfo, maxRows, startRow and join to GetList.
        /// With every argument left at its default, the call carries no condition, sort or join.
        /// </summary>
        public List<商品キーワードLVO> Get商品キーワードLVOList(商品キーワードCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches a single keyword row by its string key through GetByPK.
        /// </summary>
        public 商品キーワードLVO Get商品キーワードLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品キーワードLogic : Base.Base商品キーワードLogic
    {
        /// <summary>
        /// Makes dbUtil optional and forwards it to the base constructor, as null when it is
        /// omitted.
        /// </summary>
        public 商品キーワードLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
