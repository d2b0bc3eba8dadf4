using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 得意先Logic
    {
        /// <summary>Registers a customer; it is shown (表示 "1") unless the VO says otherwise.</summary>
        public 得意先VO 登録(得意先VO vo)
        {
            if (!vo.表示.HasValue) vo.表示 = "1";
            return Register(vo);
        }

        public void 修正(得意先VO vo, string 得意先ID)
        {
            ModifyByPK(vo, 得意先ID);
        }

        public void 削除(string 得意先ID, object unused)
        {
            DeleteByPK(得意先ID);
        }
    }
}
