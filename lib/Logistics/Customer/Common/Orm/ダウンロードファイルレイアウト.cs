// The table family ダウンロードファイルレイアウト: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// A download layout row holding only its key and a layout name; its LVO adds no joined rows.
    /// </summary>
    [Serializable]
    public class BaseダウンロードファイルレイアウトVO : BaseRow
    {
        public StringValue ダウンロードファイルレイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue レイアウト名 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class ダウンロードファイルレイアウトVO : Base.BaseダウンロードファイルレイアウトVO
    {
    }

    [Serializable]
    public partial class ダウンロードファイルレイアウトLVO : ダウンロードファイルレイアウトVO
    {
    }

    [Serializable]
    public partial class ダウンロードファイルレイアウトCVO : BaseCVO
    {
        /// <summary>
        /// Condition values for the two columns; レイアウト名.Equal, for example, filters on the exact
        /// name.
        /// </summary>
        public StringCondValue ダウンロードファイルレイアウトID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue レイアウト名 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class ダウンロードファイルレイアウトDAO : BaseDAO<ダウンロードファイルレイアウトLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseダウンロードファイルレイアウトLogic : BaseLogic<ダウンロードファイルレイアウトVO, ダウンロードファイルレイアウトLVO, ダウンロードファイルレイアウトCVO, ダウンロードファイルレイアウトDAO>
    {
        /// <summary>
        /// Passes the user and DBUtil to BaseLogic; the subclass below lets dbUtil be left out.
        /// </summary>
        public BaseダウンロードファイルレイアウトLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards to BaseLogic.GetList; called with no arguments, it passes a null cvo, sortInfo,
        /// maxRows and join and a startRow of 0.
        /// </summary>
        public List<ダウンロードファイルレイアウトLVO> GetダウンロードファイルレイアウトLVOList(ダウンロードファイルレイアウトCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Reads one layout by key through BaseLogic.GetByPK.
        /// </summary>
        public ダウンロードファイルレイアウトLVO GetダウンロードファイルレイアウトLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ダウンロードファイルレイアウトLogic : Base.BaseダウンロードファイルレイアウトLogic
    {
        /// <summary>
        /// Constructed with a null dbUtil by default; code inside a Use block, like 注文Logic's,
        /// passes that block's DBUtil instead.
        /// </summary>
        public ダウンロードファイルレイアウトLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
