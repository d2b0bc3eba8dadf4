using System.Linq;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 名称Logic
    {
        /// <summary>The name of the code in the code list, or null.</summary>
        public 名称LVO Get名称LVO(string 名称種別コード, string 名称コード)
        {
            var cvo = new 名称CVO();
            cvo.名称種別コード.Equal = 名称種別コード;
            cvo.名称コード.Equal = 名称コード;
            return Get名称LVOList(cvo).FirstOrDefault();
        }
    }
}
