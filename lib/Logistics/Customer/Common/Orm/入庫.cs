// The table family 入庫: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// 入庫予定ID links this header to a 入庫予定 row, which 入庫LVO can hold as 入庫予定 and 入庫DAO can join.
    /// </summary>
    [Serializable]
    public class Base入庫VO : BaseRow
    {
        public StringValue 入庫ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 入庫日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 入庫予定ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 納品番号 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// ステータス and イレギュラー区分 are plain strings. 入庫LVO pairs them with the 名称VO properties
        /// ステータスName and イレギュラー区分Name.
        /// </summary>
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue イレギュラー区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue イレギュラー理由 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 入庫VO : Base.Base入庫VO
    {
    }

    [Serializable]
    public partial class 入庫LVO : 入庫VO
    {
        /// <summary>
        /// 入庫明細 holds a single 入庫明細LVO, not a list, and is the object side of Join入庫明細 in 入庫DAO.
        /// </summary>
        public 入庫明細LVO 入庫明細 { get { return Get<入庫明細LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has is given the property names as literals, here and on the next pair, so each literal
        /// must change with its property.
        /// </summary>
        public bool Has入庫明細 { get { return Has("入庫明細"); } }
        public 入庫予定LVO 入庫予定 { get { return Get<入庫予定LVO>(); } set { Set(value); } }
        public bool Has入庫予定 { get { return Has("入庫予定"); } }
        /// <summary>
        /// ステータスName carries [Code("入庫ステータス")], the same code string that 入庫明細LVO puts on its own
        /// ステータスName. イレギュラー区分Name below has no Code attribute.
        /// </summary>
        [Code("入庫ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
        public 名称VO イレギュラー区分Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 入庫CVO : BaseCVO
    {
        public StringCondValue 入庫ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 入庫日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 納品番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue イレギュラー区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue イレギュラー理由 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// These nested condition objects match the two joined objects of 入庫LVO, so conditions on
        /// 入庫明細 or 入庫予定 columns travel in the same 入庫CVO.
        /// </summary>
        public 入庫明細CVO 入庫明細 { get { return Get<入庫明細CVO>(); } set { Set(value); } }
        public 入庫予定CVO 入庫予定 { get { return Get<入庫予定CVO>(); } set { Set(value); } }
    }

    public partial class 入庫DAO : BaseDAO<入庫LVO>
    {
        /// <summary>
        /// Passes useLeftJoin and alias to BaseDAO.Join and returns the joined table's DAO, so
        /// joins chain from it, as in Join入庫明細().Join商品(). The left-join flag defaults to false.
        /// </summary>
        public 入庫明細DAO Join入庫明細(bool useLeftJoin = false, string alias = null) { return Join<入庫明細DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always passes true as the left-join flag, so it equals Join入庫明細(true, alias). A call
        /// with no arguments binds to this overload, not to the string one.
        /// </summary>
        public 入庫明細DAO LeftOuterJoin入庫明細(bool withName = false, string alias = null) { return Join<入庫明細DAO>(true, alias); }
        /// <summary>
        /// A single string argument, as in LeftOuterJoin入庫明細("d"), cannot convert to bool, so it
        /// picks this overload, which also passes true.
        /// </summary>
        public 入庫明細DAO LeftOuterJoin入庫明細(string alias) { return Join<入庫明細DAO>(true, alias); }
        /// <summary>
        /// The 入庫予定 joins repeat the three forms above, with 入庫予定DAO as the joined table.
        /// </summary>
        public 入庫予定DAO Join入庫予定(bool useLeftJoin = false, string alias = null) { return Join<入庫予定DAO>(useLeftJoin, alias); }
        public 入庫予定DAO LeftOuterJoin入庫予定(bool withName = false, string alias = null) { return Join<入庫予定DAO>(true, alias); }
        public 入庫予定DAO LeftOuterJoin入庫予定(string alias) { return Join<入庫予定DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base入庫Logic : BaseLogic<入庫VO, 入庫LVO, 入庫CVO, 入庫DAO>
    {
        public Base入庫Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Conditions, sort, paging and join go to GetList unchanged, and its list is returned.
        /// </summary>
        public List<入庫LVO> Get入庫LVOList(入庫CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Looks the header up through GetByPK.
        /// </summary>
        public 入庫LVO Get入庫LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 入庫Logic : Base.Base入庫Logic
    {
        /// <summary>
        /// dbUtil is optional only at this level; when left out, null goes to the base constructor.
        /// </summary>
        public 入庫Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
