using System;
using System.Linq;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 注文DAO
    {
        public 注文依頼主DAO Join注文依頼主(bool useLeftJoin = false, string alias = null) { return Join<注文依頼主DAO>(useLeftJoin, alias); }
        public 注文荷届先DAO Join注文荷届先(bool useLeftJoin = false, string alias = null) { return Join<注文荷届先DAO>(useLeftJoin, alias); }
        public 注文金額DAO Join注文金額(bool useLeftJoin = false, string alias = null) { return Join<注文金額DAO>(useLeftJoin, alias); }
        public 注文金額DAO LeftOuterJoin注文金額(bool withName = false) { return Join<注文金額DAO>(true, null); }
    }

    public partial class 注文CVO
    {
        public 注文依頼主CVO 注文依頼主 { get { return Get<注文依頼主CVO>(); } set { Set(value); } }
        public 注文荷届先CVO 注文荷届先 { get { return Get<注文荷届先CVO>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文Logic
    {
        /// <summary>Registers the order of today with its requester, recipient, amounts and lines, stock allocated.</summary>
        public 注文VO 登録(注文VO vo)
        {
            vo.注文日 = DateTime.Today;
            return Use(db => { 引当(db, vo, false); Insert(db, vo, true); return vo; });
        }

        /// <summary>Saves the order as edited, its lines allocated anew (an order on hold stays on hold).</summary>
        public void 修正(注文VO vo, bool unused)
        {
            Use(db =>
            {
                引当(db, vo, Check(db, vo.注文ID, "入庫待ち", "注文受付", "出荷保留") == "出荷保留");
                Update(db, vo, vo.注文ID, true);
                return 0;
            });
        }

        /// <summary>Cancels the order and its lines, and releases their stock.</summary>
        public void キャンセル(string 注文ID)
        {
            Use(db =>
            {
                Check(db, 注文ID, "入庫待ち", "注文受付", "出荷保留", "出荷作業中", "ピッキング済み");
                解除(db, 注文ID);
                SetStatus(db, 注文ID, "キャンセル");
                return 0;
            });
        }

        public void 出荷保留(string 注文ID)
        {
            Use(db => { Check(db, 注文ID, "入庫待ち", "注文受付"); SetStatus(db, 注文ID, "出荷保留"); return 0; });
        }

        /// <summary>Releases the hold: the lines are allocated anew and take the status that gives.</summary>
        public void 出荷保留解除(string 注文ID)
        {
            Use(db =>
            {
                Check(db, 注文ID, "出荷保留");
                var vo = new 注文VO { 注文ID = 注文ID, 注文明細List = new 注文明細Logic(LoginUser, db).Get注文明細LVOListBy注文ID(注文ID) };
                引当(db, vo, false);
                Update(db, new 注文VO { ステータス = vo.ステータス }, 注文ID, false);
                foreach (var line in vo.注文明細List) Update(db, new 注文明細VO { ステータス = line.ステータス }, line.注文明細ID, false);
                return 0;
            });
        }

        /// <summary>The order's status, when it is one of those allowed.</summary>
        private string Check(DBUtil db, string 注文ID, params string[] allowed)
        {
            string status = new 注文Logic(LoginUser, db).Get注文LVO(注文ID).ステータス;
            if (!allowed.Contains(status)) throw new UserException("現在のステータスでは処理できません。");
            return status;
        }

        private void SetStatus(DBUtil db, string 注文ID, string status)
        {
            Update(db, new 注文VO { ステータス = status }, 注文ID, false);
            var parameters = new Parameters();
            parameters.Add("@status", status);
            parameters.Add("@id", 注文ID);
            db.ExecuteNonQuery("UPDATE 注文明細 SET ステータス = @status WHERE 注文ID = @id AND ステータス <> 'キャンセル'", parameters);
        }

        /// <summary>
        /// Allocates stock to the lines not cancelled (after releasing what they held) and sets the statuses:
        /// 入庫待ち where the stock falls short, else 注文受付, or 出荷保留 for an order on hold.
        /// </summary>
        private static void 引当(DBUtil db, 注文VO vo, bool hold)
        {
            if (vo.注文ID.HasValue) 解除(db, vo.注文ID);
            bool waiting = false;
            for (int i = 0; i < vo.注文明細List.Count; i++)
            {
                var line = vo.注文明細List[i];
                line.注文明細コード = (i + 1).ToString("D3");
                if (line.ステータス == "キャンセル") continue;
                if (!line.注文明細ID.HasValue) line.注文明細ID = SequenceUtil.Nextval("注文明細ID", db);
                bool short_ = !在庫引当(db, line);
                waiting |= short_;
                line.ステータス = hold ? "出荷保留" : short_ ? "入庫待ち" : "注文受付";
            }
            vo.ステータス = hold ? "出荷保留" : waiting ? "入庫待ち" : "注文受付";
        }

        /// <summary>
        /// Allocates to a line of a stock-managed product what its stock (the product's first 在庫 row) can give,
        /// the rest counted as outstanding; false when that falls short.
        /// </summary>
        private static bool 在庫引当(DBUtil db, 注文明細VO line)
        {
            var parameters = new Parameters();
            parameters.Add("@商品ID", (string)line.商品ID);
            var rows = db.Select("SELECT z.在庫ID, z.注文可能数 FROM 商品 s LEFT JOIN 在庫 z ON z.商品ID = s.商品ID WHERE s.商品ID = @商品ID AND s.在庫管理 = 'する' ORDER BY z.在庫ID LIMIT 1", parameters);
            if (rows.Count == 0) return true;
            if (rows[0][0] == null) return false;
            int quantity = line.数量.Nullable ?? 0;
            int allocated = Math.Max(0, Math.Min(quantity, Convert.ToInt32(rows[0][1] ?? 0)));
            parameters.Add("@在庫ID", rows[0][0]);
            parameters.Add("@注文明細ID", (string)line.注文明細ID);
            parameters.Add("@数量", quantity);
            parameters.Add("@引当済数", allocated);
            db.ExecuteNonQuery("INSERT INTO 注文明細在庫 (注文明細在庫ID, 注文明細ID, 在庫ID, 数量, 引当済数) VALUES (nextval('注文明細在庫ID'), @注文明細ID, @在庫ID, @数量, @引当済数);"
                + " UPDATE 在庫 SET 注文数 = coalesce(注文数, 0) + @数量, 注文可能数 = coalesce(注文可能数, 0) - @引当済数, 注残数 = coalesce(注残数, 0) + @数量 - @引当済数 WHERE 在庫ID = @在庫ID", parameters);
            return allocated == quantity;
        }

        /// <summary>Gives back to the stock what the order's lines hold.</summary>
        private static void 解除(DBUtil db, string 注文ID)
        {
            var parameters = new Parameters();
            parameters.Add("@id", 注文ID);
            db.ExecuteNonQuery("UPDATE 在庫 SET 注文数 = 注文数 - s.数量, 注文可能数 = 注文可能数 + s.引当済数, 注残数 = 注残数 - s.数量 + s.引当済数"
                + " FROM 注文明細在庫 s JOIN 注文明細 m ON m.注文明細ID = s.注文明細ID WHERE s.在庫ID = 在庫.在庫ID AND m.注文ID = @id;"
                + " DELETE FROM 注文明細在庫 s USING 注文明細 m WHERE m.注文明細ID = s.注文明細ID AND m.注文ID = @id", parameters);
        }
    }
}
