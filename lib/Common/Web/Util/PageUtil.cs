using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;

namespace Fenroto.Common.Web.Util
{
    public static class PageUtil
    {
        /// <summary>The control with the ID anywhere below root, or null.</summary>
        public static Control FindControlRecursive(Control root, string id)
        {
            if (root == null) return null;
            if (root.ID == id) return root;
            foreach (Control child in root.Controls)
            {
                Control found = FindControlRecursive(child, id);
                if (found != null) return found;
            }
            return null;
        }
    
        /// <summary>Marks the header cell of the column the grid is sorted by (sort-asc / sort-desc).</summary>
        public static void SetDataGridSelectedCssClass(DataGridItemEventArgs e, DataGrid dataGrid, SortInfo sortInfo)
        {
            if (e.Item.ItemType != ListItemType.Header || sortInfo == null) return;
            for (int i = 0; i < dataGrid.Columns.Count && i < e.Item.Cells.Count; i++)
            {
                if (dataGrid.Columns[i].SortExpression == sortInfo.SortKey)
                {
                    e.Item.Cells[i].CssClass = sortInfo.SortOrder == SortOrderType.Desc ? "sort-desc" : "sort-asc";
                }
            }
        }

        /// <summary>Sends the bytes as a download named fileName and ends the request.</summary>
        public static void OutputFile(string fileName, byte[] data)
        {
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "application/octet-stream";
            response.AddHeader("Content-Disposition", "attachment; filename*=UTF-8''" + HttpUtility.UrlPathEncode(fileName));
            response.BinaryWrite(data ?? new byte[0]);
            response.End();
        }

        /// <summary>Sends the text as a download in Shift_JIS.</summary>
        public static void OutputFile(string fileName, string text)
        {
            OutputFile(fileName, Encoding.GetEncoding("Shift_JIS").GetBytes(text ?? ""));
        }
    }
}
