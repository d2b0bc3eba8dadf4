// Generated from the family spec: the table family 注文 (columns, joins, conditions, queries).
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
    [Serializable]
    public class Base注文VO : BaseRow
    {
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文コード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文VO : Base.Base注文VO
    {
    }

    [Serializable]
    public partial class 注文LVO : 注文VO
    {
        [Code("注文ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 注文CVO : BaseCVO
    {
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 注文DAO : BaseDAO<注文LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文Logic : BaseLogic<注文VO, 注文LVO, 注文CVO, 注文DAO>
    {
        public Base注文Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        public List<注文LVO> Get注文LVOList(注文CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 注文LVO Get注文LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文Logic : Base.Base注文Logic
    {
        public 注文Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
