using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 名称種別Logic
    {
        /// <summary>Registers the kind (and its names); its code must be new.</summary>
        public new 名称種別VO Register(名称種別VO vo, bool withChildren = false)
        {
            if (Get名称種別LVO(vo.名称種別コード) != null) throw new UserException("名称種別コードは既に登録されています。");
            return base.Register(vo, withChildren);
        }
    }
}
