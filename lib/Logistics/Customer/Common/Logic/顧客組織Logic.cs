using Fenroto.Common.Util.Exception;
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

        /// <summary>Deletes a unit that has no units under it.</summary>
        public void 削除(string id)
        {
            var cvo = new 顧客組織CVO();
            cvo.親組織ID.Equal = id;
            if (Count(cvo) > 0) throw new UserException("下位の組織があるため削除できません。");
            DeleteByPK(id);
        }

        /// <summary>Swaps the display orders of two sibling units.</summary>
        public void Swap表示順(string id1, string id2)
        {
            var vo1 = Get顧客組織LVO(id1);
            var vo2 = Get顧客組織LVO(id2);
            if (vo1.親組織ID != vo2.親組織ID) throw new UserException("同じ階層の組織とだけ入れ替えられます。");
            Use(db =>
            {
                Update(db, new 顧客組織VO { 表示順 = vo2.表示順 }, id1, false);
                Update(db, new 顧客組織VO { 表示順 = vo1.表示順 }, id2, false);
                return 0;
            });
        }
    }
}
