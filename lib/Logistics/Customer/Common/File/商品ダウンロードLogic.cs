using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.IO.FileIO;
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
            var rows = new List<string[]> { columns.Select(c => c.Name).Concat(new[] { "カテゴリ名" }).ToArray() };
            // The archive list (ItemGarsavo) sorts by 商品JASC and 在庫 columns too; 在庫 (rows per state) is joined only for its sort.
            foreach (var vo in new 商品Logic(loginUser).Get商品LVOList(商品CVO, SortInfo, null, 0, d =>
            {
                d.LeftOuterJoinカテゴリ();
                d.LeftOuterJoin商品JASC();
                if (SortInfo != null && SortInfo.SortKey.StartsWith("在庫.")) d.LeftOuterJoin在庫();
            }))
            {
                rows.Add(columns.Select(c => c.GetValue(vo, null).ToString()).Concat(new[] { (string)vo.カテゴリ.カテゴリ名 }).ToArray());
            }
            FileName = name + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".csv";
            using (var stream = new MemoryStream())
            {
                new DelimitedTextWriter(stream) { Encoding = Encoding.GetEncoding("Shift_JIS") }.Output(rows);
                return stream.ToArray();
            }
        }
    }
}
