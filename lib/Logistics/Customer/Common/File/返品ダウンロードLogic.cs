/*
 * Builds CSV bytes of the searched returns, a row per returned product line. Callers set 返品CVO and
 * SortInfo and call Process. Process queries the returns through 返品Logic with a join callback that
 * reaches the shipment, order and product. It then writes a header plus a row per result, sets
 * FileName and encodes the rows in Shift_JIS.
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
    /// <summary>The searched returns, a line per returned product, in the list's order and without paging, as a CSV file (Shift_JIS).</summary>
    public class 返品ダウンロードLogic
    {
        private readonly string name;
        private readonly LoginUser loginUser;
        /// <summary>
        /// Passed to 返品Logic with the login user for the query.
        /// </summary>
        private readonly DBUtil dbUtil;

        public 返品CVO 返品CVO { get; set; }
        public SortInfo SortInfo { get; set; }
        public string FileName { get; private set; }

        public 返品ダウンロードLogic(string name, LoginUser loginUser, DBUtil dbUtil)
        {
            this.name = name;
            this.loginUser = loginUser;
            this.dbUtil = dbUtil;
        }

        public byte[] Process()
        {
            var rows = new List<string[]> { new[] { "注文コード", "注文日", "注文区分", "出荷日", "商品コード", "出荷数量", "返品日", "返品理由", "返品数量", "ステータス" } };
            // The list's joins (its sort keys name their tables), plus the return lines and their products.
            foreach (返品LVO 返品 in new 返品Logic(loginUser, dbUtil).Get返品LVOList(返品CVO, SortInfo, null, 0, true, d =>
            {
                // Chains from the return line to its shipment line, order line and product, which
                // supply 商品コード and 出荷数量.
                d.Join返品明細(true).Join出荷明細(true).Join注文明細(true).Join商品(true);
                // The returned shipment's DAO is kept so that it can take two more joins: the
                // order with its delivery destination, and the slip.
                出荷DAO 出荷 = d.Join返品対象出荷().Join出荷();
                出荷.Join注文(true).Join注文荷届先();
                出荷.Join出荷伝票();
            }))
            {
                // The order reached through the returned shipment supplies the first three
                // columns.
                注文LVO 注文 = 返品.返品対象出荷.出荷.注文;
                // Same order as the header; 出荷数量 is the shipment line's quantity and 返品数量 is the
                // return line's.
                rows.Add(new string[]
                {
                    注文.注文コード, 注文.注文日.ToString("yyyy/MM/dd"), 注文.注文区分Name.名称値1, 返品.返品対象出荷.出荷.出荷日.ToString("yyyy/MM/dd"),
                    返品.返品明細.出荷明細.注文明細.商品.商品コード, 返品.返品明細.出荷明細.数量.ToString(), 返品.返品日.ToString("yyyy/MM/dd"),
                    返品.返品理由Name.名称値1, 返品.返品明細.数量.ToString(), 返品.ステータスName.名称値1,
                });
            }
            // The name, then "_" and the current local time as 14 digits, then ".csv".
            FileName = name + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".csv";
            using (var stream = new MemoryStream())
            {
                new DelimitedTextWriter(stream) { Encoding = Encoding.GetEncoding("Shift_JIS") }.Output(rows);
                return stream.ToArray();
            }
        }
    }
}
