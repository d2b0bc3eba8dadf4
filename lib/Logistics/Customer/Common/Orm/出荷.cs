// Generated from the family spec: the table family 出荷 (columns, joins, conditions, queries).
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
    public class Base出荷VO : BaseRow
    {
        public StringValue 出荷ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 出荷日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 出荷VO : Base.Base出荷VO
    {
    }

    [Serializable]
    public partial class 出荷LVO : 出荷VO
    {
    }

    [Serializable]
    public partial class 出荷CVO : BaseCVO
    {
        public StringCondValue 出荷ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 出荷日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
    }

    public partial class 出荷DAO : BaseDAO<出荷LVO>
    {
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base出荷Logic : BaseLogic<出荷VO, 出荷LVO, 出荷CVO, 出荷DAO>
    {
        public Base出荷Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        public List<出荷LVO> Get出荷LVOList(出荷CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        public 出荷LVO Get出荷LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 出荷Logic : Base.Base出荷Logic
    {
        public 出荷Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
