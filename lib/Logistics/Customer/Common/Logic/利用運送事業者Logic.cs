using System.Linq;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 利用運送事業者Logic
    {
        /// <summary>
        /// Saves the customer's use of the carrier and of its slip types as edited in the VO: a carrier
        /// used ("1") keeps its usage row and the rows of its shown slip types; an unused one has none.
        /// </summary>
        public void 修正(運送事業者VO vo, string id)
        {
            bool used = vo.利用運送事業者.表示 == "1";
            var types = vo.伝票種別List.Where(t => used && t.利用伝票種別.表示 == "1").ToList();
            Use(db =>
            {
                Delete(db, typeof(利用運送事業者VO), id, false);
                foreach (var t in vo.伝票種別List) Delete(db, typeof(利用伝票種別VO), t.伝票種別ID, false);
                if (!used) return 0;
                vo.利用運送事業者.運送事業者ID = id;
                Insert(db, vo.利用運送事業者, false);
                foreach (var t in types)
                {
                    t.利用伝票種別.伝票種別ID = t.伝票種別ID;
                    Insert(db, t.利用伝票種別, false);
                }
                return 0;
            });
        }
    }
}
