// The table family ファイルエラー: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Five columns and no joins. The LVO and DAO below declare no members, so this table has no
    /// joined row and no join method.
    /// </summary>
    [Serializable]
    public class BaseファイルエラーVO : BaseRow
    {
        public StringValue ファイルエラーID { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue 行番号 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue エラーメッセージ { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Here 更新ユーザID is a plain string with no joined ユーザ row, unlike in ファイル. Its one dedicated
        /// lookup is GetファイルエラーLVOListBy更新ユーザID below.
        /// </summary>
        public StringValue 更新ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ファイルエラーVO : Base.BaseファイルエラーVO
    {
    }

    [Serializable]
    public partial class ファイルエラーLVO : ファイルエラーVO
    {
    }

    [Serializable]
    public partial class ファイルエラーCVO : BaseCVO
    {
        public StringCondValue ファイルエラーID { get { return Get<StringCondValue>(); } set { Set(value); } }
        /// <summary>
        /// 行番号 is filtered through IntCondValue, matching its IntValue column, while the other
        /// columns except 更新日 use StringCondValue.
        /// </summary>
        public IntCondValue 行番号 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue エラーメッセージ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 更新ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class ファイルエラーDAO : BaseDAO<ファイルエラーLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseファイルエラーLogic : BaseLogic<ファイルエラーVO, ファイルエラーLVO, ファイルエラーCVO, ファイルエラーDAO>
    {
        public BaseファイルエラーLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards cvo, sortInfo, maxRows, startRow and join to GetList. With defaults, that is
        /// null, null, null, 0 and null.
        /// </summary>
        public List<ファイルエラーLVO> GetファイルエラーLVOList(ファイルエラーCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Single-row lookup by string key through GetByPK, join passed unchanged.
        /// </summary>
        public ファイルエラーLVO GetファイルエラーLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Names the column as the literal "更新ユーザID", spelled like the VO property, so a column
        /// rename needs this string changed too. It returns LVOList rather than List, and it offers
        /// no maxRows or startRow parameters.
        /// </summary>
        public LVOList<ファイルエラーLVO, ファイルエラーVO> GetファイルエラーLVOListBy更新ユーザID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("更新ユーザID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ファイルエラーLogic : Base.BaseファイルエラーLogic
    {
        /// <summary>
        /// dbUtil defaults to null here, so callers may leave it out; the base constructor receives
        /// that null.
        /// </summary>
        public ファイルエラーLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
