// The table family 商品JASC: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Defines the 商品JASC table in the four shapes the base ORM classes work with. Base商品JASCVO
    /// lists each column as a typed value property that reads and writes through the base Get and
    /// Set. 商品JASCVO and 商品JASCLVO extend it as empty partial classes so other files can add
    /// members. 商品JASCCVO repeats the columns as condition values for building searches, and
    /// 商品JASCDAO binds the table to the LVO type. Base商品JASCLogic runs queries in one of two ways:
    /// it hands a CVO, sort, paging values and join to the base GetList, or it passes a string key
    /// to GetByPK. 商品JASCLogic is its outer class, with an optional DBUtil.
    /// </summary>
    [Serializable]
    public class Base商品JASCVO : BaseRow
    {
        /// <summary>
        /// No accessor here passes a column name to Get or Set, so which stored value 商品ID maps to
        /// is settled inside BaseRow, not in this file.
        /// </summary>
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 副題名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ファイル区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 部課コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue フィルム区分1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue フィルム区分2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 倉庫フィルム番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 枝番 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue お客様フィルム番号1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue お客様フィルム番号2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue スポンサー番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue スポンサー名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 代理店番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 代理店名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 種別 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メディア { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 形状タイプ { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The row carries both 制作日日付型 as a DateTimeValue and 制作日 as a string. Nothing in this file
        /// copies one into the other, so code that writes one must also set the other if the two
        /// are to agree.
        /// </summary>
        public DateTimeValue 制作日日付型 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 制作日 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Same pairing as 制作日: 廃棄予定日日付型 and the string 廃棄予定日 are separate columns, and neither is
        /// derived from the other.
        /// </summary>
        public DateTimeValue 廃棄予定日日付型 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 廃棄予定日 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 入庫日日付型 and 入庫日 are likewise two independent columns, one DateTime and one string.
        /// </summary>
        public DateTimeValue 入庫日日付型 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 入庫日 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 放送日 has only the string form, with no 日付型 partner beside it.
        /// </summary>
        public StringValue 放送日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 担当者名1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 担当者名2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 担当者 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 記入者 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 再利用 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 出所 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// FLG1 to FLG3, like 更新FLG and 取込FLG further down, are StringValue rather than booleans,
        /// so any test on them compares text.
        /// </summary>
        public StringValue FLG1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FLG2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FLG3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 番号 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// データ取込日 is held as a string, while 登録日 at the end of the row is a DateTimeValue.
        /// </summary>
        public StringValue データ取込日 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 更新FLG { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 取込FLG { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 内部用備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue テープ番号 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 登録日 is the only date in this row held solely as a DateTimeValue, with no string twin.
        /// </summary>
        public DateTimeValue 登録日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品JASCVO : Base.Base商品JASCVO
    {
    }

    [Serializable]
    public partial class 商品JASCLVO : 商品JASCVO
    {
    }

    [Serializable]
    public partial class 商品JASCCVO : BaseCVO
    {
        /// <summary>
        /// The conditions mirror the row's columns one for one, and each keeps the row's type: a
        /// StringCondValue for a StringValue and a DateTimeCondValue for a DateTimeValue.
        /// </summary>
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 副題名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ファイル区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 部課コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue フィルム区分1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue フィルム区分2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 倉庫フィルム番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 枝番 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue お客様フィルム番号1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue お客様フィルム番号2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue スポンサー番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue スポンサー名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 代理店番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 代理店名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 種別 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メディア { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 形状タイプ { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// A DateTime condition goes on 制作日日付型 and a text condition on 制作日. These are separate
        /// columns, so setting a condition on one does not filter the other.
        /// </summary>
        public DateTimeCondValue 制作日日付型 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 制作日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 廃棄予定日日付型 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 廃棄予定日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 入庫日日付型 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 放送日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 担当者名1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 担当者名2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 担当者 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 記入者 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 再利用 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 出所 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FLG1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FLG2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FLG3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue データ取込日 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 更新FLG { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 取込FLG { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 内部用備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue テープ番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 登録日 takes only a DateTime condition, because the row has no string form of it.
        /// </summary>
        public DateTimeCondValue 登録日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 商品JASCDAO : BaseDAO<商品JASCLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品JASCLogic : BaseLogic<商品JASCVO, 商品JASCLVO, 商品JASCCVO, 商品JASCDAO>
    {
        /// <summary>
        /// Passes loginUser and dbUtil to BaseLogic unchanged. Here dbUtil has no default, unlike
        /// in the outer 商品JASCLogic.
        /// </summary>
        public Base商品JASCLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Reads joined rows by forwarding cvo, sortInfo, maxRows, startRow and join to the base
        /// GetList in that order. A null cvo, sortInfo or join reaches GetList as null.
        /// </summary>
        public List<商品JASCLVO> Get商品JASCLVOList(商品JASCCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Looks up one row through GetByPK, with the key given as a single string id and an
        /// optional join.
        /// </summary>
        public 商品JASCLVO Get商品JASCLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品JASCLogic : Base.Base商品JASCLogic
    {
        /// <summary>
        /// dbUtil defaults to null here, so a caller may build the logic from a LoginUser alone,
        /// and the base constructor then receives null for dbUtil.
        /// </summary>
        public 商品JASCLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
