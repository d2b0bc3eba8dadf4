// The table family アップロードレイアウト: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The layout row that アップロードファイル種別 joins three times: as 単一ファイルレイアウト and as the two 複合
    /// layouts.
    /// </summary>
    [Serializable]
    public class BaseアップロードレイアウトVO : BaseRow
    {
        public StringValue アップロードレイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue レイアウト名 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class アップロードレイアウトVO : Base.BaseアップロードレイアウトVO
    {
    }

    [Serializable]
    public partial class アップロードレイアウトLVO : アップロードレイアウトVO
    {
    }

    [Serializable]
    public partial class アップロードレイアウトCVO : BaseCVO
    {
        /// <summary>
        /// Conditions on a layout; アップロードファイル種別CVO nests this type for its joined 単一ファイルレイアウト.
        /// </summary>
        public StringCondValue アップロードレイアウトID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue レイアウト名 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class アップロードレイアウトDAO : BaseDAO<アップロードレイアウトLVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class BaseアップロードレイアウトLogic : BaseLogic<アップロードレイアウトVO, アップロードレイアウトLVO, アップロードレイアウトCVO, アップロードレイアウトDAO>
    {
        /// <summary>
        /// Both arguments go to BaseLogic; the public subclass below lets dbUtil be left out.
        /// </summary>
        public BaseアップロードレイアウトLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards to BaseLogic.GetList; called with no arguments, it passes null for cvo,
        /// sortInfo, maxRows and join and 0 for startRow.
        /// </summary>
        public List<アップロードレイアウトLVO> GetアップロードレイアウトLVOList(アップロードレイアウトCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Primary-key read through BaseLogic.GetByPK; this DAO declares no Join methods here, so
        /// join is only passed along.
        /// </summary>
        public アップロードレイアウトLVO GetアップロードレイアウトLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class アップロードレイアウトLogic : Base.BaseアップロードレイアウトLogic
    {
        /// <summary>
        /// The class to construct; dbUtil defaults to null when no shared DBUtil is at hand.
        /// </summary>
        public アップロードレイアウトLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
