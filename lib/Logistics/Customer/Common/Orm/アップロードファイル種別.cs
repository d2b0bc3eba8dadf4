// The table family アップロードファイル種別: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// SerializableAttribute is not inherited, so this base row and each derived VO, LVO and CVO
    /// below carry their own mark.
    /// </summary>
    [Serializable]
    public class Baseアップロードファイル種別VO : BaseRow
    {
        public StringValue アップロードファイル種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue アップロードファイル種別名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The partial アップロードファイル種別VO adds more columns in アップロードファイル種別.FileUpload.cs; this base
        /// class itself is not partial.
        /// </summary>
        public StringValue 単一ファイルレイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class アップロードファイル種別VO : Base.Baseアップロードファイル種別VO
    {
    }

    [Serializable]
    public partial class アップロードファイル種別LVO : アップロードファイル種別VO
    {
        /// <summary>
        /// Joined layout row, reached through the DAO's Join単一ファイルレイアウト or LeftOuterJoin methods;
        /// Has単一ファイルレイアウト reports whether one is held.
        /// </summary>
        public アップロードレイアウトLVO 単一ファイルレイアウト { get { return Get<アップロードレイアウトLVO>(); } set { Set(value); } }
        public bool Has単一ファイルレイアウト { get { return Has("単一ファイルレイアウト"); } }
    }

    [Serializable]
    public partial class アップロードファイル種別CVO : BaseCVO
    {
        /// <summary>
        /// Conditions are set through members such as Equal, as 名称Logic does, without assigning the
        /// property first.
        /// </summary>
        public StringCondValue アップロードファイル種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue アップロードファイル種別名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 単一ファイルレイアウトID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public アップロードレイアウトCVO 単一ファイルレイアウト { get { return Get<アップロードレイアウトCVO>(); } set { Set(value); } }
    }

    public partial class アップロードファイル種別DAO : BaseDAO<アップロードファイル種別LVO>
    {
        /// <summary>
        /// This join and the two in the FileUpload file all make the same
        /// Join&lt;アップロードレイアウトDAO&gt;(useLeftJoin, alias) call.
        /// </summary>
        public アップロードレイアウトDAO Join単一ファイルレイアウト(bool useLeftJoin = false, string alias = null) { return Join<アップロードレイアウトDAO>(useLeftJoin, alias); }
        /// <summary>
        /// Always a left join; a call with no arguments binds to this overload, and a call with a
        /// single string binds to the next one.
        /// </summary>
        public アップロードレイアウトDAO LeftOuterJoin単一ファイルレイアウト(bool withName = false, string alias = null) { return Join<アップロードレイアウトDAO>(true, alias); }
        public アップロードレイアウトDAO LeftOuterJoin単一ファイルレイアウト(string alias) { return Join<アップロードレイアウトDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Baseアップロードファイル種別Logic : BaseLogic<アップロードファイル種別VO, アップロードファイル種別LVO, アップロードファイル種別CVO, アップロードファイル種別DAO>
    {
        /// <summary>
        /// Other Logic code passes in the DBUtil of a running Use block, as 注文Logic.Check does, to
        /// read through it.
        /// </summary>
        public Baseアップロードファイル種別Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        public List<アップロードファイル種別LVO> Getアップロードファイル種別LVOList(アップロードファイル種別CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public アップロードファイル種別LVO Getアップロードファイル種別LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class アップロードファイル種別Logic : Base.Baseアップロードファイル種別Logic
    {
        /// <summary>
        /// dbUtil defaults to null, so code outside a Use block can construct with just the user,
        /// like new ユーザLogic(null) in 顧客ユーザLogic.
        /// </summary>
        public アップロードファイル種別Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
