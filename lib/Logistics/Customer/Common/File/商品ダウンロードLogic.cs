using System;
using System.Linq;
using System.Text;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.File
{
    /// <summary>The searched products, in the list's order and without paging, as a CSV file (Shift_JIS).</summary>
    public class 商品ダウンロードLogic
    {
        private readonly string name;
        private readonly LoginUser loginUser;

        public 商品CVO 商品CVO { get; set; }
        public SortInfo SortInfo { get; set; }
        public string FileName { get; private set; }

        public 商品ダウンロードLogic(string name, LoginUser loginUser)
        {
            this.name = name;
            this.loginUser = loginUser;
        }

        /// <summary>A header, then a line per product: its columns (商品コード not when 顧客商品コード管理 is "0") and カテゴリ名.</summary>
        public byte[] Process()
        {
            bool hideCode = システム設定Factory.GetInstance().顧客商品コード管理.設定値1 == "0";
            var columns = TableMeta.Of(typeof(商品VO)).Columns.Where(c => !hideCode || c.Name != "商品コード").ToList();
            var csv = new StringBuilder(string.Join(",", columns.Select(c => c.Name)) + ",カテゴリ名\r\n");
            // The archive list (ItemGarsavo) sorts by 商品JASC and 在庫 columns too; 在庫 (rows per state) is joined only for its sort.
            foreach (var vo in new 商品Logic(loginUser).Get商品LVOList(商品CVO, SortInfo, null, 0, d =>
            {
                d.LeftOuterJoinカテゴリ();
                d.LeftOuterJoin商品JASC();
                if (SortInfo != null && SortInfo.SortKey.StartsWith("在庫.")) d.LeftOuterJoin在庫();
            }))
            {
                var values = columns.Select(c => c.GetValue(vo, null)).Concat(new[] { vo.カテゴリ.カテゴリ名 });
                csv.Append(string.Join(",", values.Select(v => "\"" + v.ToString().Replace("\"", "\"\"") + "\""))).Append("\r\n");
            }
            FileName = name + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".csv";
            return Encoding.GetEncoding("Shift_JIS").GetBytes(csv.ToString());
        }
    }
}
