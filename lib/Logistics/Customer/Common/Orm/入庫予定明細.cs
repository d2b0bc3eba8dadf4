// The table family 入庫予定明細: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Each line points at its header through 入庫予定ID and at a product through 商品ID, with planned
    /// and actual quantities as IntValue.
    /// </summary>
    [Serializable]
    public class Base入庫予定明細VO : BaseRow
    {
        public StringValue 入庫予定明細ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 入庫予定ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 商品ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 予定数量 and 実績数量 sit side by side on one row, each with an IntCondValue twin. The row has
        /// no 更新日 column, unlike its header.
        /// </summary>
        public IntValue 予定数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public IntValue 実績数量 { get { return Get<IntValue>(); } set { Set(value); } }
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 入庫予定明細VO : Base.Base入庫予定明細VO
    {
        /// <summary>
        /// ステータスName is declared here on 入庫予定明細VO rather than on 入庫予定明細LVO, as it is in 入庫 and
        /// 入庫予定. The plain VO rows of 入庫予定VO.入庫予定明細List can therefore carry it. Its code is
        /// "入庫予定明細ステータス".
        /// </summary>
        [Code("入庫予定明細ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 入庫予定明細LVO : 入庫予定明細VO
    {
    }

    [Serializable]
    public partial class 入庫予定明細CVO : BaseCVO
    {
        /// <summary>
        /// Mirrors the six columns of Base入庫予定明細VO.
        /// </summary>
        public StringCondValue 入庫予定明細ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 入庫予定ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 商品ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue 予定数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public IntCondValue 実績数量 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 入庫予定明細DAO : BaseDAO<入庫予定明細LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base入庫予定明細Logic : BaseLogic<入庫予定明細VO, 入庫予定明細LVO, 入庫予定明細CVO, 入庫予定明細DAO>
    {
        public Base入庫予定明細Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes conditions, paging and join straight to GetList.
        /// </summary>
        public List<入庫予定明細LVO> Get入庫予定明細LVOList(入庫予定明細CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Looks one line up by id through GetByPK.
        /// </summary>
        public 入庫予定明細LVO Get入庫予定明細LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// Reads the lines of one header by passing the literal "入庫予定ID" and the value to
        /// GetListBy. The literal must stay equal to the column property's name, and no paging is
        /// offered.
        /// </summary>
        public LVOList<入庫予定明細LVO, 入庫予定明細VO> Get入庫予定明細LVOListBy入庫予定ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("入庫予定ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 入庫予定明細Logic : Base.Base入庫予定明細Logic
    {
        /// <summary>
        /// dbUtil defaults to null here and is passed on as is.
        /// </summary>
        public 入庫予定明細Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
