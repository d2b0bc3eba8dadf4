// The table family 商品画像: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Maps the 商品画像 table, an image ID, its 商品ID, a file name, the file's bytes and a 代表ファイル
    /// marker, onto the VO, LVO, CVO, DAO and Logic shapes. The row holds all five columns, but the
    /// CVO holds conditions for only the four non-byte ones. Base商品画像Logic adds a lookup of every
    /// image row for one 商品ID.
    /// </summary>
    [Serializable]
    public class Base商品画像VO : BaseRow
    {
        public StringValue 商品画像ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ファイル大名 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// ファイル大 holds the file content as a BytesValue, while its name is kept separately in
        /// ファイル大名.
        /// </summary>
        public BytesValue ファイル大 { get { return Get<BytesValue>(); } set { Set(value); } }
        /// <summary>
        /// 代表ファイル is a StringValue, not a bool, so a check on it compares text.
        /// </summary>
        public StringValue 代表ファイル { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 商品画像VO : Base.Base商品画像VO
    {
    }

    [Serializable]
    public partial class 商品画像LVO : 商品画像VO
    {
    }

    [Serializable]
    public partial class 商品画像CVO : BaseCVO
    {
        /// <summary>
        /// The CVO has no condition for ファイル大, so rows can be filtered on the other four columns
        /// but not on the bytes.
        /// </summary>
        public StringCondValue 商品画像ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ファイル大名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 代表ファイル { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 商品画像DAO : BaseDAO<商品画像LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base商品画像Logic : BaseLogic<商品画像VO, 商品画像LVO, 商品画像CVO, 商品画像DAO>
    {
        public Base商品画像Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Lists image rows by forwarding cvo, sortInfo, maxRows, startRow and join to GetList.
        /// </summary>
        public List<商品画像LVO> Get商品画像LVOList(商品画像CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one image row through GetByPK, using a single string id.
        /// </summary>
        public 商品画像LVO Get商品画像LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Returns the image rows whose 商品ID matches value, by naming the column as the string 商品ID
        /// to GetListBy. The result is an LVOList, not a List.
        /// </summary>
        public LVOList<商品画像LVO, 商品画像VO> Get商品画像LVOListBy商品ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("商品ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 商品画像Logic : Base.Base商品画像Logic
    {
        /// <summary>
        /// dbUtil is optional here and reaches the base constructor as null when it is omitted.
        /// </summary>
        public 商品画像Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
