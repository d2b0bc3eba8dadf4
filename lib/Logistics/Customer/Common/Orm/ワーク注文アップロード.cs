// The table family ワーク注文アップロード: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// As in the product upload row, each column is a property that reads and writes through
    /// BaseRow's Get&lt;T&gt;() and Set(value), with no field of its own and no column name passed.
    /// [Serializable] is repeated on each class in the chain because the attribute is not
    /// inherited. Unlike ワーク商品アップロード, this row has no エラーフラグ column.
    /// </summary>
    [Serializable]
    public class Baseワーク注文アップロードVO : BaseRow
    {
        /// <summary>
        /// This ID is a string value, the same type that Getワーク注文アップロードLVO takes for its id
        /// argument.
        /// </summary>
        public StringValue ワーク注文アップロードID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 行番号 is the only IntValue column here, so its CVO condition is IntCondValue.
        /// </summary>
        public IntValue 行番号 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// Every 注文_ column is a StringValue, including the dates 注文_注文日 and 注文_配達指定日. The row
        /// converts and checks nothing, so a date arrives as the text that was set.
        /// </summary>
        public StringValue 注文_注文コード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 注文_イレギュラー区分 and 注文_注文区分 are text codes, and this class limits them to no set of values.
        /// </summary>
        public StringValue 注文_イレギュラー区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_注文区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_注文日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_配達指定日 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The delivery time slot, slip type and carrier are kept here by name. The matching
        /// 配達指定時間帯ID, 伝票種別ID and 運送事業者ID columns sit at the end of the row, and nothing in this
        /// class fills an ID from a name or the reverse.
        /// </summary>
        public StringValue 注文_配達指定時間帯名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_伝票種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_運送事業者名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_伝票品名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_伝票備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_イレギュラー理由 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 注文_汎用1 to 注文_汎用10 are ten free text columns. The 注文明細_ group has its own separate set of
        /// ten.
        /// </summary>
        public StringValue 注文_汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文_汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 注文依頼主_ columns hold the requester's name, address, phone, fax and mail as ten
        /// separate strings.
        /// </summary>
        public StringValue 注文依頼主_依頼者名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The postal code is split into two string parts, 郵便番号1 and 郵便番号2, and nothing here joins
        /// them. As text, a part such as "012" keeps its leading zero.
        /// </summary>
        public StringValue 注文依頼主_郵便番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_郵便番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_都道府県 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_住所1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_住所2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_住所3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文依頼主_メールアドレス { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 注文荷届先_ group repeats the same ten fields as 注文依頼主_, in the same order, for the
        /// delivery address.
        /// </summary>
        public StringValue 注文荷届先_荷届先名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_郵便番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_郵便番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_都道府県 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_住所1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_住所2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_住所3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文荷届先_メールアドレス { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 注文明細_ columns sit in the same flat row as the order header columns above, with no
        /// nested list. The row holds one set of them.
        /// </summary>
        public StringValue 注文明細_注文明細コード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 注文明細_商品コード is text, and the separate 商品ID column at the end is not linked to it by
        /// anything in this class.
        /// </summary>
        public StringValue 注文明細_商品コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_状態 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 数量, 販売単価, 消費税 and 販売価格 are all strings, and this row does no arithmetic on them. For
        /// example, a row with 数量 "2" and 販売単価 "500" accepts any 販売価格 text.
        /// </summary>
        public StringValue 注文明細_数量 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_販売単価 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_税区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_消費税 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_販売価格 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// ロット, 有効期限 and シリアル are free text per detail, and the expiry date is not a date type.
        /// </summary>
        public StringValue 注文明細_ロット { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_有効期限 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_シリアル { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文明細_汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 注文金額_ amounts are text. Nothing in this class computes 注文金額_合計 from the other amount
        /// columns or checks it against them.
        /// </summary>
        public StringValue 注文金額_明細合計 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文金額_送料 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文金額_手数料 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文金額_調整 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文金額_消費税 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文金額_合計 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The ID columns from here on are strings held beside the text columns. Only 更新ユーザID is
        /// used by the query methods below.
        /// </summary>
        public StringValue 運送事業者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 配達指定時間帯ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 得意先ID has no matching name or code column in this row.
        /// </summary>
        public StringValue 得意先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 更新ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 is the only DateTimeValue column, and the CVO pairs it with DateTimeCondValue.
        /// </summary>
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ワーク注文アップロードVO : Base.Baseワーク注文アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク注文アップロードLVO : ワーク注文アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク注文アップロードCVO : BaseCVO
    {
        /// <summary>
        /// ワーク注文アップロードCVO lists the same properties in the same order as Baseワーク注文アップロードVO. Each
        /// uses the condition type for the row's type, so every column that is to be filterable
        /// needs an entry in both classes.
        /// </summary>
        public StringCondValue ワーク注文アップロードID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the integer condition for 行番号, matching the row's IntValue.
        /// </summary>
        public IntCondValue 行番号 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_注文コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_イレギュラー区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_注文区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_注文日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_配達指定日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_配達指定時間帯名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_伝票種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_運送事業者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_伝票品名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_伝票備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_イレギュラー理由 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用4 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用5 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用6 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用7 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用8 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用9 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文_汎用10 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_依頼者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文依頼主_メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_荷届先名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_郵便番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_郵便番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_都道府県 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_住所1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_住所2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_住所3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文荷届先_メールアドレス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_注文明細コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_商品コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_状態 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_数量 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_販売単価 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_税区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_消費税 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_販売価格 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_ロット { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_有効期限 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_シリアル { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用4 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用5 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用6 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用7 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用8 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用9 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文明細_汎用10 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_明細合計 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_送料 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_手数料 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_調整 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_消費税 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文金額_合計 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 運送事業者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 配達指定時間帯ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 得意先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 更新ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// This is the date-time condition for 更新日, matching the row's DateTimeValue.
        /// </summary>
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class ワーク注文アップロードDAO : BaseDAO<ワーク注文アップロードLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseワーク注文アップロードLogic : BaseLogic<ワーク注文アップロードVO, ワーク注文アップロードLVO, ワーク注文アップロードCVO, ワーク注文アップロードDAO>
    {
        /// <summary>
        /// The constructor hands loginUser and dbUtil to BaseLogic unchanged. Here dbUtil is
        /// required, but ワーク注文アップロードLogic defaults it to null and forwards that null.
        /// </summary>
        public Baseワーク注文アップロードLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// The method passes cvo, sortInfo, maxRows, startRow and join to GetList in that order and
        /// returns its list directly. By default it passes no condition, no sort and no join, with
        /// maxRows null and startRow 0.
        /// </summary>
        public List<ワーク注文アップロードLVO> Getワーク注文アップロードLVOList(ワーク注文アップロードCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// The method reads one row through GetByPK with the string id and optional join, and
        /// returns GetByPK's result as it comes.
        /// </summary>
        public ワーク注文アップロードLVO Getワーク注文アップロードLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// The column is chosen by the literal "更新ユーザID", which the compiler does not tie to the
        /// property of that name, so a rename must change both. The result is an LVOList, not the
        /// List&lt;&gt; that Getワーク注文アップロードLVOList returns.
        /// </summary>
        public LVOList<ワーク注文アップロードLVO, ワーク注文アップロードVO> Getワーク注文アップロードLVOListBy更新ユーザID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("更新ユーザID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ワーク注文アップロードLogic : Base.Baseワーク注文アップロードLogic
    {
        /// <summary>
        /// The optional dbUtil lets callers build this logic from a LoginUser alone. This part of
        /// the partial class adds nothing, so all queries come from Baseワーク注文アップロードLogic.
        /// </summary>
        public ワーク注文アップロードLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
