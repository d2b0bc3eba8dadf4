using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 入庫予定Logic
    {
        /// <summary>Registers the receipt and its lines, all 未入庫.</summary>
        public new 入庫予定VO Register(入庫予定VO vo, bool withChildren = false)
        {
            vo.ステータス = "未入庫";
            foreach (var line in vo.入庫予定明細List) line.ステータス = "未入庫";
            return base.Register(vo, withChildren);
        }

        /// <summary>Saves the receipt and its lines (cancelled ones included); lines added since are 未入庫.</summary>
        public new void ModifyByPK(入庫予定VO vo, string 入庫予定ID, bool withChildren = false)
        {
            foreach (var line in vo.入庫予定明細List) if (!line.ステータス.HasValue) line.ステータス = "未入庫";
            base.ModifyByPK(vo, 入庫予定ID, withChildren);
        }

        /// <summary>Sets the receipt's status to キャンセル.</summary>
        public void キャンセル(string 入庫予定ID)
        {
            ModifyByPK(new 入庫予定VO { ステータス = "キャンセル" }, 入庫予定ID);
        }
    }
}
