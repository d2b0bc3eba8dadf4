// The table family 商品: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The product row: string columns, two IntValue counts and an update date, plus child data.
    /// Three lists of related rows and two single related rows each have a Has check. 商品VO adds
    /// columns in other partial parts; 商品LVO adds the joined カテゴリ and 在庫.
    /// </summary>
    [Serializable]
    public class Base商品VO : BaseRow
    {
        /// <summary>
        /// 商品ID is the single string key that Get商品LVO hands to GetByPK.
        /// </summary>
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 在庫管理 and the other 管理 and 印字 columns below are StringValue, not bool; any test of them
        /// compares strings.
        /// </summary>
        public StringValue 在庫管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品名カナ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 型番 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// JANコード is stored as StringValue, so its digits are kept as text.
        /// </summary>
        public StringValue JANコード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue カテゴリID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 色 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue サイズ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 割れ物 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ロット管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 有効期限管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 状態管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue シリアル管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ラベル出力 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ピッキングリスト印字 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 納品書印字 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫単位 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 入数 is an IntValue, next to the string 入庫単位 above.
        /// </summary>
        public IntValue 入数 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue 出荷単位 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Pairs with the string 出荷単位 above, as 入数 does with 入庫単位.
        /// </summary>
        public IntValue 出荷単位数 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// 単価管理 and 発注点管理 sit beside the single 商品単価 and 商品発注点 rows declared further down.
        /// </summary>
        public StringValue 単価管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 発注点管理 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// セット管理 sits beside the 商品セットList declared below.
        /// </summary>
        public StringValue セット管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// Three lists of child rows follow, each held on the VO itself, so 商品LVO inherits them
        /// too.
        /// </summary>
        public List<関連商品キーワードVO> 関連商品キーワードList { get { return Get<List<関連商品キーワードVO>>(); } set { Set(value); } }
        /// <summary>
        /// Has takes the literal list name; each Has line below does the same with its own literal,
        /// and a property rename does not change it.
        /// </summary>
        public bool Has関連商品キーワードList { get { return Has("関連商品キーワードList"); } }
        public List<商品セットVO> 商品セットList { get { return Get<List<商品セットVO>>(); } set { Set(value); } }
        public bool Has商品セットList { get { return Has("商品セットList"); } }
        public List<商品画像VO> 商品画像List { get { return Get<List<商品画像VO>>(); } set { Set(value); } }
        public bool Has商品画像List { get { return Has("商品画像List"); } }
        /// <summary>
        /// 商品単価 and 商品発注点 are single rows, not lists, each with its own Has check.
        /// </summary>
        public 商品単価VO 商品単価 { get { return Get<商品単価VO>(); } set { Set(value); } }
        public bool Has商品単価 { get { return Has("商品単価"); } }
        public 商品発注点VO 商品発注点 { get { return Get<商品発注点VO>(); } set { Set(value); } }
        public bool Has商品発注点 { get { return Has("商品発注点"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品VO : Base.Base商品VO
    {
    }

    [Serializable]
    public partial class 商品LVO : 商品VO
    {
        /// <summary>
        /// The joined カテゴリ and 在庫 rows live on the LVO only, matching the two joins this part of
        /// 商品DAO declares.
        /// </summary>
        public カテゴリLVO カテゴリ { get { return Get<カテゴリLVO>(); } set { Set(value); } }
        public bool Hasカテゴリ { get { return Has("カテゴリ"); } }
        public 在庫LVO 在庫 { get { return Get<在庫LVO>(); } set { Set(value); } }
        /// <summary>
        /// Has uses the literal "在庫", which a rename of the 在庫 property leaves alone.
        /// </summary>
        public bool Has在庫 { get { return Has("在庫"); } }
    }

    [Serializable]
    public partial class 商品CVO : BaseCVO
    {
        /// <summary>
        /// One condition per base column, in the same order and with the matching CondValue type
        /// for each.
        /// </summary>
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 在庫管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品名カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 型番 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue JANコード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue カテゴリID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 色 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue サイズ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 割れ物 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ロット管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 有効期限管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 状態管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue シリアル管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ラベル出力 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ピッキングリスト印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 納品書印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 入数 and 出荷単位数 take IntCondValue, since their columns are IntValue.
        /// </summary>
        public IntCondValue 入数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 出荷単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 出荷単位数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 単価管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 発注点管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue セット管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 is the only date condition in this part of 商品CVO.
        /// </summary>
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Nested CVOs for the two joined tables, カテゴリ and 在庫.
        /// </summary>
        public カテゴリCVO カテゴリ { get { return Get<カテゴリCVO>(); } set { Set(value); } }
        public 在庫CVO 在庫 { get { return Get<在庫CVO>(); } set { Set(value); } }
        /// <summary>
        /// Nested CVOs for the three child lists of the VO: keywords, sets and images.
        /// </summary>
        public 関連商品キーワードCVO 関連商品キーワード { get { return Get<関連商品キーワードCVO>(); } set { Set(value); } }
        public 商品セットCVO 商品セット { get { return Get<商品セットCVO>(); } set { Set(value); } }
        public 商品画像CVO 商品画像 { get { return Get<商品画像CVO>(); } set { Set(value); } }
    }

    public partial class 商品DAO : BaseDAO<商品LVO>
    {
        /// <summary>
        /// Inner join unless useLeftJoin is true. It returns カテゴリDAO, so later calls act on the
        /// joined table.
        /// </summary>
        public カテゴリDAO Joinカテゴリ(bool useLeftJoin = false, string alias = null) { return Join<カテゴリDAO>(useLeftJoin, alias); }
        /// <summary>
        /// Passes true, so this always gives a left outer join.
        /// </summary>
        public カテゴリDAO LeftOuterJoinカテゴリ(bool withName = false, string alias = null) { return Join<カテゴリDAO>(true, alias); }
        /// <summary>
        /// With a single string argument a call lands here; with none it lands on the bool overload
        /// above.
        /// </summary>
        public カテゴリDAO LeftOuterJoinカテゴリ(string alias) { return Join<カテゴリDAO>(true, alias); }
        /// <summary>
        /// The same three join shapes, for 在庫.
        /// </summary>
        public 在庫DAO Join在庫(bool useLeftJoin = false, string alias = null) { return Join<在庫DAO>(useLeftJoin, alias); }
        public 在庫DAO LeftOuterJoin在庫(bool withName = false, string alias = null) { return Join<在庫DAO>(true, alias); }
        public 在庫DAO LeftOuterJoin在庫(string alias) { return Join<在庫DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品Logic : BaseLogic<商品VO, 商品LVO, 商品CVO, 商品DAO>
    {
        public Base商品Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards condition, sort, row limit, start row and join to GetList, with startRow 0 and
        /// the rest null when omitted.
        /// </summary>
        public List<商品LVO> Get商品LVOList(商品CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Passes the single string id with the optional join to GetByPK.
        /// </summary>
        public 商品LVO Get商品LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品Logic : Base.Base商品Logic
    {
        /// <summary>
        /// dbUtil is optional here but required by Base商品Logic, so leaving it out passes null to
        /// the base constructor.
        /// </summary>
        public 商品Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
