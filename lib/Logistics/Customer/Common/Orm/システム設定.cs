// The table family システム設定: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A setting row: a code, a category, a name, three string values 設定値1 to 設定値3, a remark and a
    /// date-time 更新日.
    /// </summary>
    [Serializable]
    public class Baseシステム設定VO : BaseRow
    {
        public StringValue システム設定コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue システム設定カテゴリ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue システム設定名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// All three setting values are StringValue, so a number or flag kept in one is held as
        /// text.
        /// </summary>
        public StringValue 設定値1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 設定値2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 設定値3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class システム設定VO : Base.Baseシステム設定VO
    {
    }

    [Serializable]
    public partial class システム設定LVO : システム設定VO
    {
        /// <summary>
        /// Holds a 名称VO, the row type that 名称Logic looks up by 名称種別コード and 名称コード; no Has property
        /// or Join method for it is declared here.
        /// </summary>
        public 名称VO システム設定カテゴリName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class システム設定CVO : BaseCVO
    {
        /// <summary>
        /// There is no nested condition for システム設定カテゴリName, unlike the joined rows of
        /// アップロードファイル種別CVO and サブメニューCVO.
        /// </summary>
        public StringCondValue システム設定コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue システム設定カテゴリ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue システム設定名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 設定値1 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 設定値2 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 設定値3 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class システム設定DAO : BaseDAO<システム設定LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseシステム設定Logic : BaseLogic<システム設定VO, システム設定LVO, システム設定CVO, システム設定DAO>
    {
        /// <summary>
        /// Receives the user and DBUtil for BaseLogic; システム設定Logic below is the class to construct.
        /// </summary>
        public Baseシステム設定Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards to BaseLogic.GetList; a single setting by code and category can be taken from
        /// such a list with FirstOrDefault, as 名称Logic does for names.
        /// </summary>
        public List<システム設定LVO> Getシステム設定LVOList(システム設定CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Key read through BaseLogic.GetByPK, with the join passed along.
        /// </summary>
        public システム設定LVO Getシステム設定LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class システム設定Logic : Base.Baseシステム設定Logic
    {
        /// <summary>
        /// dbUtil is optional; 顧客ユーザLogic's static ログイン記録 builds its logic from a null user alone,
        /// so constructing one needs no shared DBUtil.
        /// </summary>
        public システム設定Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
