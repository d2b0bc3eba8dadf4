using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Fenroto.Common.IO.FileIO
{
    /// <summary>Writes rows as CSV (each field quoted, quotes doubled) to a stream, which is left open.</summary>
    public class DelimitedTextWriter
    {
        private readonly Stream stream;

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public DelimitedTextWriter(Stream stream)
        {
            this.stream = stream;
        }

        public void Output(List<string[]> rows)
        {
            using (var writer = new StreamWriter(stream, Encoding, 4096, true))
            {
                foreach (var row in rows) writer.Write(string.Join(",", row.Select(f => "\"" + (f ?? "").Replace("\"", "\"\"") + "\"")) + "\r\n");
            }
        }
    }
}
