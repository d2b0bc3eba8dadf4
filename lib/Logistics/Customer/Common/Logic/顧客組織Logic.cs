using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 顧客組織Logic
    {
        public void 登録(顧客組織VO vo)
        {
            Register(vo);
        }

        /// <summary>Updates the columns the VO carries (not 親組織ID, 階層, 表示順 when unset).</summary>
        public void 修正(顧客組織VO vo, string id)
        {
            ModifyByPK(vo, id);
        }

        public void 削除(string id)
        {
            DeleteByPK(id);
        }

        /// <summary>Swaps the display orders of two sibling units.</summary>
        public void Swap表示順(string id1, string id2)
        {
            var vo1 = Get顧客組織LVO(id1);
            var vo2 = Get顧客組織LVO(id2);
            Use(db =>
            {
                Update(db, new 顧客組織VO { 表示順 = vo2.表示順 }, id1, false);
                Update(db, new 顧客組織VO { 表示順 = vo1.表示順 }, id2, false);
                return 0;
            });
        }
    }
}
