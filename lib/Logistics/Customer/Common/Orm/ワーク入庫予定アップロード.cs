// The table family ワーク入庫予定アップロード: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Thirty-eight columns. They are the key, 行番号 and エラーフラグ; fifteen 入庫予定_ columns; sixteen
    /// 入庫予定明細_ columns; then 仕入先ID, 商品ID, 更新ユーザID and 更新日. Only 行番号 is an IntValue and only 更新日 a
    /// DateTimeValue; the other thirty-six are StringValue.
    /// </summary>
    [Serializable]
    public class Baseワーク入庫予定アップロードVO : BaseRow
    {
        public StringValue ワーク入庫予定アップロードID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 行番号 is the one integer column, and its CVO counterpart is the one IntCondValue in that
        /// class.
        /// </summary>
        public IntValue 行番号 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// エラーフラグ is a StringValue, not a bool, and this file neither sets nor tests any particular
        /// value in it.
        /// </summary>
        public StringValue エラーフラグ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_入庫予定コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_仕入先コード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 発注日 and 予定日 are held as StringValue rather than DateTimeValue, and nothing in this file
        /// parses them as dates.
        /// </summary>
        public StringValue 入庫予定_発注日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_予定日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_備考 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 入庫予定_汎用1 to 入庫予定_汎用10 are ten numbered string columns with identical accessors, and the
        /// CVO has a matching StringCondValue for each.
        /// </summary>
        public StringValue 入庫予定_汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定_汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The 入庫予定明細_ group begins here, with six named columns followed by its own 汎用1 to 汎用10,
        /// sixteen in all.
        /// </summary>
        public StringValue 入庫予定明細_入庫予定明細コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_商品コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_ロット { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 有効期限 is text like 発注日 and 予定日, and no date conversion happens in this file.
        /// </summary>
        public StringValue 入庫予定明細_有効期限 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_シリアル { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 予定数量 is a StringValue too, so a quantity set as "12" is held by a string-typed column;
        /// nothing in this file turns it into a number.
        /// </summary>
        public StringValue 入庫予定明細_予定数量 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 入庫予定明細_汎用1 to 入庫予定明細_汎用10 repeat the numbered pattern of the 入庫予定_ group, ten more
        /// string columns.
        /// </summary>
        public StringValue 入庫予定明細_汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定明細_汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 仕入先ID and 商品ID sit beside the 入庫予定_仕入先コード and 入庫予定明細_商品コード strings, and nothing in this
        /// file fills one from the other.
        /// </summary>
        public StringValue 仕入先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新ユーザID is also the column that GetListBy filters on in the Logic class below, where it
        /// is named by the same literal text.
        /// </summary>
        public StringValue 更新ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ワーク入庫予定アップロードVO : Base.Baseワーク入庫予定アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク入庫予定アップロードLVO : ワーク入庫予定アップロードVO
    {
    }

    [Serializable]
    public partial class ワーク入庫予定アップロードCVO : BaseCVO
    {
        /// <summary>
        /// Repeats all thirty-eight VO columns in the same order. StringValue becomes
        /// StringCondValue, IntValue becomes IntCondValue, and DateTimeValue becomes
        /// DateTimeCondValue.
        /// </summary>
        public StringCondValue ワーク入庫予定アップロードID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 行番号 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue エラーフラグ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_入庫予定コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_仕入先コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Conditions on 発注日 and 予定日 are StringCondValue, following their string-typed columns
        /// rather than a date condition type.
        /// </summary>
        public StringCondValue 入庫予定_発注日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_予定日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用4 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用5 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用6 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用7 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用8 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用9 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定_汎用10 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_入庫予定明細コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_商品コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_ロット { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_有効期限 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_シリアル { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 予定数量 is filtered through a StringCondValue, matching its StringValue column rather than
        /// an IntCondValue.
        /// </summary>
        public StringCondValue 入庫予定明細_予定数量 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用4 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用5 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用6 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用7 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用8 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用9 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定明細_汎用10 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 更新ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 更新日 is the only DateTimeCondValue in this class.
        /// </summary>
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class ワーク入庫予定アップロードDAO : BaseDAO<ワーク入庫予定アップロードLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseワーク入庫予定アップロードLogic : BaseLogic<ワーク入庫予定アップロードVO, ワーク入庫予定アップロードLVO, ワーク入庫予定アップロードCVO, ワーク入庫予定アップロードDAO>
    {
        /// <summary>
        /// Takes dbUtil as a required argument. The derived ワーク入庫予定アップロードLogic supplies null when
        /// its caller leaves it out.
        /// </summary>
        public Baseワーク入庫予定アップロードLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList in that order. A call with
        /// no arguments hands over null, null, null, 0 and null.
        /// </summary>
        public List<ワーク入庫予定アップロードLVO> Getワーク入庫予定アップロードLVOList(ワーク入庫予定アップロードCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Reads one row by its string key through GetByPK, with join passed along unchanged.
        /// </summary>
        public ワーク入庫予定アップロードLVO Getワーク入庫予定アップロードLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Filters on the column named by the literal "更新ユーザID", which must stay spelled like the
        /// VO property. It returns an LVOList rather than a List, and unlike the list method above
        /// it offers no maxRows or startRow.
        /// </summary>
        public LVOList<ワーク入庫予定アップロードLVO, ワーク入庫予定アップロードVO> Getワーク入庫予定アップロードLVOListBy更新ユーザID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("更新ユーザID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ワーク入庫予定アップロードLogic : Base.Baseワーク入庫予定アップロードLogic
    {
        /// <summary>
        /// dbUtil defaults to null here, so a caller may construct with only a LoginUser and the
        /// null reaches the base constructor.
        /// </summary>
        public ワーク入庫予定アップロードLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
