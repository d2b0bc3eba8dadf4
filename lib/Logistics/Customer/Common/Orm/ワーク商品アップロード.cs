// The table family ワーク商品アップロード: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The class keeps no field of its own for any column: each getter calls BaseRow's
    /// Get&lt;T&gt;() and each setter calls Set(value), with no column name passed, so BaseRow
    /// stores and finds the values. The class has its own [Serializable] because that attribute is
    /// not inherited. ワーク商品アップロードVO and ワーク商品アップロードLVO repeat it for the same reason, so every
    /// class in the chain stays serializable.
    /// </summary>
    [Serializable]
    public class Baseワーク商品アップロードVO : BaseRow
    {
        /// <summary>
        /// This ID is a string value, the same type that Getワーク商品アップロードLVO takes for its id
        /// argument.
        /// </summary>
        public StringValue ワーク商品アップロードID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 行番号 is the only IntValue column in this row, so filtering on it in the CVO uses
        /// IntCondValue rather than a string condition.
        /// </summary>
        public IntValue 行番号 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// エラーフラグ is held as text, not as a bool. This class gives its values no meaning and checks
        /// nothing when one is set.
        /// </summary>
        public StringValue エラーフラグ { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Every 商品_ column from here to 商品_汎用10 is a StringValue. That includes counts such as
        /// 商品_入数, the sizes, and the dates 商品_表示開始日 and 商品_表示終了日. The row does no number or date
        /// conversion, so a reader gets the text exactly as it was set.
        /// </summary>
        public StringValue 商品_商品コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_商品名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_商品名カナ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_仕入先コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_型番 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_JANコード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_カテゴリコード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 管理 columns from here on, like the later 印字 and 出力 columns, are also plain text. The
        /// row puts no limit on which values they hold.
        /// </summary>
        public StringValue 商品_在庫管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_ロット管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_有効期限管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_状態管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_シリアル管理 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 入庫単位, 入数, 出荷単位, 出荷単位数 and 最大注文数 are kept as strings, so a value such as "12" stays text
        /// until some other code reads it as a number.
        /// </summary>
        public StringValue 商品_入庫単位 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_入数 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_出荷単位 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_出荷単位数 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_最大注文数 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The three size columns and 商品_サイズ are separate strings, and nothing here combines or
        /// compares them.
        /// </summary>
        public StringValue 商品_サイズ縦 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_サイズ横 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_サイズ高 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_色 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_サイズ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_割れ物 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_単価管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_発注点管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_セット管理 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_ラベル出力 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_ピッキングリスト印字 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_納品書印字 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// These two dates are StringValue, unlike 更新日, which is DateTimeValue.
        /// </summary>
        public StringValue 商品_表示開始日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_表示終了日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_管理期限 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_備考 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 商品_汎用1 to 商品_汎用10 are ten free text columns with no format set by this class.
        /// </summary>
        public StringValue 商品_汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品_汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 商品単価_ columns sit in the same flat row as the 商品_ columns, with no nesting. The
        /// prices, 税区分 and 消費税 are all text, and nothing here derives one from another.
        /// </summary>
        public StringValue 商品単価_仕入単価 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品単価_販売単価 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品単価_税区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品単価_消費税 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 商品発注点_ columns are four more text columns in the same row.
        /// </summary>
        public StringValue 商品発注点_発注点 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品発注点_発注数 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品発注点_発注ロット { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品発注点_発注単位 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 商品ID, 仕入先ID and カテゴリID sit beside the text codes 商品_商品コード, 商品_仕入先コード and 商品_カテゴリコード.
        /// Nothing in this row fills one from the other.
        /// </summary>
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue カテゴリID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新ユーザID is the one column that Baseワーク商品アップロードLogic queries by name, through
        /// Getワーク商品アップロードLVOListBy更新ユーザID.
        /// </summary>
        public StringValue 更新ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 is the only DateTimeValue column in the row, and the CVO pairs it with
        /// DateTimeCondValue.
        /// </summary>
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ワーク商品アップロードVO : Base.Baseワーク商品アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク商品アップロードLVO : ワーク商品アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク商品アップロードCVO : BaseCVO
    {
        /// <summary>
        /// ワーク商品アップロードCVO has the same property names, in the same order, as Baseワーク商品アップロードVO.
        /// Each property uses the condition type that matches the row's type: StringValue to
        /// StringCondValue, IntValue to IntCondValue, DateTimeValue to DateTimeCondValue. A column
        /// added to the row but not here has no property in the CVO to filter on.
        /// </summary>
        public StringCondValue ワーク商品アップロードID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the integer condition for 行番号, matching the row's IntValue.
        /// </summary>
        public IntCondValue 行番号 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue エラーフラグ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_商品コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_商品名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_商品名カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_仕入先コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_型番 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_JANコード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_カテゴリコード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_在庫管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_ロット管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_有効期限管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_状態管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_シリアル管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_入庫単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_入数 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_出荷単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_出荷単位数 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_最大注文数 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_サイズ縦 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_サイズ横 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_サイズ高 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_色 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_サイズ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_割れ物 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_単価管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_発注点管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_セット管理 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_ラベル出力 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_ピッキングリスト印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_納品書印字 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_表示開始日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_表示終了日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_管理期限 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用4 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用5 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用6 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用7 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用8 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用9 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品_汎用10 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品単価_仕入単価 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品単価_販売単価 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品単価_税区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品単価_消費税 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品発注点_発注点 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品発注点_発注数 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品発注点_発注ロット { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品発注点_発注単位 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue カテゴリID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 更新ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the date-time condition for 更新日, matching the row's DateTimeValue.
        /// </summary>
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class ワーク商品アップロードDAO : BaseDAO<ワーク商品アップロードLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseワーク商品アップロードLogic : BaseLogic<ワーク商品アップロードVO, ワーク商品アップロードLVO, ワーク商品アップロードCVO, ワーク商品アップロードDAO>
    {
        /// <summary>
        /// The constructor passes loginUser and dbUtil straight to BaseLogic, which handles both.
        /// This base constructor requires a dbUtil argument. ワーク商品アップロードLogic makes that argument
        /// optional and forwards null when it is left out.
        /// </summary>
        public Baseワーク商品アップロードLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// The method forwards cvo, sortInfo, maxRows, startRow and join to GetList in that order
        /// and returns its list unchanged. By default it passes no condition, no sort and no join,
        /// with maxRows null and startRow 0.
        /// </summary>
        public List<ワーク商品アップロードLVO> Getワーク商品アップロードLVOList(ワーク商品アップロードCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// The method fetches one row through GetByPK, using the string id and the optional join,
        /// and returns whatever GetByPK returns.
        /// </summary>
        public ワーク商品アップロードLVO Getワーク商品アップロードLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// The column is named by the string literal "更新ユーザID", which the compiler does not link to
        /// the 更新ユーザID property, so renaming that property leaves this string as it is. This method
        /// returns an LVOList, while Getワーク商品アップロードLVOList returns a List&lt;&gt;.
        /// </summary>
        public LVOList<ワーク商品アップロードLVO, ワーク商品アップロードVO> Getワーク商品アップロードLVOListBy更新ユーザID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("更新ユーザID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ワーク商品アップロードLogic : Base.Baseワーク商品アップロードLogic
    {
        /// <summary>
        /// Because dbUtil defaults to null here, callers can create the logic from a LoginUser
        /// alone. This part of the partial class adds no members, so every query comes from
        /// Baseワーク商品アップロードLogic.
        /// </summary>
        public ワーク商品アップロードLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
