// The table family 仕入先担当者: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// The row is all strings and has no 更新日 column, unlike Base仕入先VO. 仕入先ID is the column that
    /// links each contact to a 仕入先 row.
    /// </summary>
    [Serializable]
    public class Base仕入先担当者VO : BaseRow
    {
        /// <summary>
        /// 仕入先担当者ID is the row's own id. 仕入先ID below may repeat across rows, which is why it is
        /// looked up as a list.
        /// </summary>
        public StringValue 仕入先担当者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先担当者名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 仕入先担当者名カナ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 部署 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 役職 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 電話番号 and FAX番号 share names with columns of Base仕入先VO but belong to this table. From a
        /// 仕入先 condition they are reached through 仕入先CVO.仕入先担当者, not through 仕入先CVO.電話番号.
        /// </summary>
        public StringValue 電話番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue FAX番号 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 仕入先担当者VO : Base.Base仕入先担当者VO
    {
    }

    [Serializable]
    public partial class 仕入先担当者LVO : 仕入先担当者VO
    {
    }

    [Serializable]
    public partial class 仕入先担当者CVO : BaseCVO
    {
        /// <summary>
        /// Every condition is a StringCondValue because every column of Base仕入先担当者VO is a
        /// StringValue.
        /// </summary>
        public StringCondValue 仕入先担当者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先担当者名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 仕入先担当者名カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 部署 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 役職 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 電話番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue FAX番号 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
    }

    public partial class 仕入先担当者DAO : BaseDAO<仕入先担当者LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base仕入先担当者Logic : BaseLogic<仕入先担当者VO, 仕入先担当者LVO, 仕入先担当者CVO, 仕入先担当者DAO>
    {
        /// <summary>
        /// Requires both arguments; only the derived 仕入先担当者Logic lets dbUtil be left out.
        /// </summary>
        public Base仕入先担当者Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Passes cvo, sort, paging and join through to GetList unchanged.
        /// </summary>
        public List<仕入先担当者LVO> Get仕入先担当者LVOList(仕入先担当者CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Delegates to GetByPK with the id and join.
        /// </summary>
        public 仕入先担当者LVO Get仕入先担当者LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }

        /// <summary>
        /// The column is named by the literal "仕入先ID", which must stay equal to the property name.
        /// Unlike Get仕入先担当者LVOList, this returns an LVOList and takes no paging arguments, so
        /// GetListBy receives only the column, value, sort and join.
        /// </summary>
        public LVOList<仕入先担当者LVO, 仕入先担当者VO> Get仕入先担当者LVOListBy仕入先ID(string value, SortInfo sortInfo = null, bool isLazy = true, Join join = null)
        {
            return GetListBy("仕入先ID", value, sortInfo, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 仕入先担当者Logic : Base.Base仕入先担当者Logic
    {
        /// <summary>
        /// Leaving dbUtil out passes null to the base constructor.
        /// </summary>
        public 仕入先担当者Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
