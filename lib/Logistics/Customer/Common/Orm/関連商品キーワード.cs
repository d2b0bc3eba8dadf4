// The table family 関連商品キーワード: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row pairing a product (商品ID) with a keyword (商品キーワードID). Its values live in BaseRow through
    /// Get and Set.
    /// </summary>
    [Serializable]
    public class Base関連商品キーワードVO : BaseRow
    {
        /// <summary>
        /// This is the column that Get関連商品キーワードLVOListBy商品ID selects on.
        /// </summary>
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品キーワードID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Carries the related 商品キーワード row. Has商品キーワード names this property in a string literal,
        /// which must match the property name.
        /// </summary>
        public 商品キーワードVO 商品キーワード { get { return Get<商品キーワードVO>(); } set { Set(value); } }
        public bool Has商品キーワード { get { return Has("商品キーワード"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 関連商品キーワードVO : Base.Base関連商品キーワードVO
    {
    }

    [Serializable]
    public partial class 関連商品キーワードLVO : 関連商品キーワードVO
    {
    }

    [Serializable]
    public partial class 関連商品キーワードCVO : BaseCVO
    {
        /// <summary>
        /// Conditions exist only for the two ID columns, so this CVO cannot filter on keyword
        /// fields.
        /// </summary>
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品キーワードID { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 関連商品キーワードDAO : BaseDAO<関連商品キーワードLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base関連商品キーワードLogic : BaseLogic<関連商品キーワードVO, 関連商品キーワードLVO, 関連商品キーワードCVO, 関連商品キーワードDAO>
    {
        /// <summary>
        /// Hands the login user and DBUtil to BaseLogic. The derived class makes dbUtil optional.
        /// </summary>
        public Base関連商品キーワードLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join to GetList. All of them
        /// default to "no restriction" and a start row of 0.
        /// </summary>
        public List<関連商品キーワードLVO> Get関連商品キーワードLVOList(関連商品キーワードCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one row through GetByPK from a single string key, with an optional join.
        /// </summary>
        public 関連商品キーワードLVO Get関連商品キーワードLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Returns an LVOList of the rows that GetListBy selects for one 商品ID, in sortInfo order,
        /// with no paging arguments.
        /// </summary>
        public LVOList<関連商品キーワードLVO, 関連商品キーワードVO> Get関連商品キーワードLVOListBy商品ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            // The column name is a string literal and has to match the 商品ID property by hand.
            return GetListBy("商品ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 関連商品キーワードLogic : Base.Base関連商品キーワードLogic
    {
        /// <summary>
        /// dbUtil may be omitted, and then null is passed to the base.
        /// </summary>
        public 関連商品キーワードLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
