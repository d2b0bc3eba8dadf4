// The table family 注文明細: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Each property keeps its value in BaseRow through Get&lt;T&gt;() and Set, and every column is
    /// a wrapper type (StringValue, IntValue, DateTimeValue) rather than a CLR primitive.
    /// </summary>
    [Serializable]
    public class Base注文明細VO : BaseRow
    {
        public StringValue 注文明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 注文明細コード { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 販売単価 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 税区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 消費税 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 販売価格 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue ピッキングリスト印字 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 納品書印字 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// 商品 holds a whole 商品VO beside the 商品ID key column; Has商品 names it by the literal 商品,
        /// which the compiler does not tie to this property, so a rename must change both.
        /// </summary>
        public 商品VO 商品 { get { return Get<商品VO>(); } set { Set(value); } }
        public bool Has商品 { get { return Has("商品"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文明細VO : Base.Base注文明細VO
    {
        /// <summary>
        /// ステータスName sits on the VO, not only on the LVO, and its Code attribute carries 注文ステータス;
        /// 返品LVO's ステータスName carries 返品ステータス instead.
        /// </summary>
        [Code("注文ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 注文明細LVO : 注文明細VO
    {
        /// <summary>
        /// 注文明細LVO inherits every VO column, upload fields included, and adds one 注文LVO and one
        /// 注文明細在庫LVO; each Has check names its relation by a string literal.
        /// </summary>
        public 注文LVO 注文 { get { return Get<注文LVO>(); } set { Set(value); } }
        public bool Has注文 { get { return Has("注文"); } }
        public 注文明細在庫LVO 注文明細在庫 { get { return Get<注文明細在庫LVO>(); } set { Set(value); } }
        public bool Has注文明細在庫 { get { return Has("注文明細在庫"); } }
    }

    [Serializable]
    public partial class 注文明細CVO : BaseCVO
    {
        /// <summary>
        /// Mirrors the base columns with CondValue types and nests 注文CVO and 注文明細在庫CVO for the two
        /// relations the DAO can join; 商品 has no condition entry here.
        /// </summary>
        public StringCondValue 注文明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 販売単価 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 税区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 消費税 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 販売価格 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue ピッキングリスト印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 納品書印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public 注文CVO 注文 { get { return Get<注文CVO>(); } set { Set(value); } }
        public 注文明細在庫CVO 注文明細在庫 { get { return Get<注文明細在庫CVO>(); } set { Set(value); } }
    }

    public partial class 注文明細DAO : BaseDAO<注文明細LVO>
    {
        /// <summary>
        /// Join注文 passes useLeftJoin through (false unless given) and returns the 注文DAO, so further
        /// joins can be chained on it; both LeftOuterJoin注文 overloads always pass true.
        /// </summary>
        public 注文DAO Join注文(bool useLeftJoin = false, string alias = null) { return Join<注文DAO>(useLeftJoin, alias); }
        public 注文DAO LeftOuterJoin注文(bool withName = false, string alias = null) { return Join<注文DAO>(true, alias); }
        /// <summary>
        /// Lets a caller give only an alias: LeftOuterJoin注文("o") binds here because a string
        /// cannot fill the bool parameter, and it makes the same Join call as the overload above.
        /// </summary>
        public 注文DAO LeftOuterJoin注文(string alias) { return Join<注文DAO>(true, alias); }
        /// <summary>
        /// Calling Join在庫() on the 注文明細在庫DAO returned here reaches 在庫 from a detail line.
        /// </summary>
        public 注文明細在庫DAO Join注文明細在庫(bool useLeftJoin = false, string alias = null) { return Join<注文明細在庫DAO>(useLeftJoin, alias); }
        public 注文明細在庫DAO LeftOuterJoin注文明細在庫(bool withName = false, string alias = null) { return Join<注文明細在庫DAO>(true, alias); }
        public 注文明細在庫DAO LeftOuterJoin注文明細在庫(string alias) { return Join<注文明細在庫DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文明細Logic : BaseLogic<注文明細VO, 注文明細LVO, 注文明細CVO, 注文明細DAO>
    {
        /// <summary>
        /// The base constructor takes dbUtil with no default; 注文明細Logic below supplies null when
        /// the caller omits it.
        /// </summary>
        public Base注文明細Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// cvo, sortInfo, maxRows, startRow and join go to GetList unchanged; for example maxRows
        /// 50 with startRow 100 reach it as 50 and 100.
        /// </summary>
        public List<注文明細LVO> Get注文明細LVOList(注文明細CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 注文明細LVO Get注文明細LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Filters on one column named by the literal 注文ID, which the compiler does not check
        /// against the 注文ID property, and returns an LVOList rather than the List that
        /// Get注文明細LVOList gives.
        /// </summary>
        public LVOList<注文明細LVO, 注文明細VO> Get注文明細LVOListBy注文ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("注文ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文明細Logic : Base.Base注文明細Logic
    {
        /// <summary>
        /// Because dbUtil defaults to null here, new 注文明細Logic(user) still reaches the base
        /// constructor that requires the argument.
        /// </summary>
        public 注文明細Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
