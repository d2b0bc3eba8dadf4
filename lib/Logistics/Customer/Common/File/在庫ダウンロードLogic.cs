/*
 * Builds CSV bytes of the stock of the searched products. Callers set 商品CVO and SortInfo, then
 * call Process, which queries products with the 在庫Ex join and writes a header plus a row per
 * result. Process sets FileName and encodes the rows in Shift_JIS through DelimitedTextWriter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Fenroto.Common.Data;
using Fenroto.Common.IO.FileIO;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.File
{
    /// <summary>The stock of the searched products (a line per product and state), in the list's order, as a CSV file (Shift_JIS).</summary>
    public class 在庫ダウンロードLogic
    {
        private readonly string name;
        private readonly LoginUser loginUser;

        public 商品CVO 商品CVO { get; set; }
        public SortInfo SortInfo { get; set; }
        /// <summary>
        /// Null until Process runs; callers read it after Process to name the download.
        /// </summary>
        public string FileName { get; private set; }

        public 在庫ダウンロードLogic(string name, LoginUser loginUser)
        {
            this.name = name;
            this.loginUser = loginUser;
        }

        /// <summary>A header, then the columns of the stock list for each line.</summary>
        public byte[] Process()
        {
            var rows = new List<string[]> { new[] { "商品コード", "商品名", "型番", "状態", "数量", "注文数", "注文可能数", "注残数", "発注数", "最終入庫日", "最終出荷日" } };
            // The join callback adds 在庫Ex so each result carries the stock row read below as
            // vo.在庫Ex.
            foreach (var vo in new 商品Logic(loginUser).Get商品LVOList(商品CVO, SortInfo, null, 0, true, d => d.LeftOuterJoin在庫Ex()))
            {
                var z = vo.在庫Ex;
                // The values follow the header's order; both dates are written as yyyy/MM/dd.
                rows.Add(new string[] { vo.商品コード, vo.商品名, vo.型番, z.状態Name.名称値1, z.数量.ToString(), z.注文数.ToString(), z.注文可能数.ToString(),
                    z.注残数.ToString(), z.発注数.ToString(), z.最終入庫日.ToString("yyyy/MM/dd"), z.最終出荷日.ToString("yyyy/MM/dd") });
            }
            // The name, then "_" and the current local time to the second as 14 digits, then
            // ".csv".
            FileName = name + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".csv";
            using (var stream = new MemoryStream())
            {
                // The writer fills the memory stream, and ToArray copies out all of it once Output
                // has finished.
                new DelimitedTextWriter(stream) { Encoding = Encoding.GetEncoding("Shift_JIS") }.Output(rows);
                return stream.ToArray();
            }
        }
    }
}
