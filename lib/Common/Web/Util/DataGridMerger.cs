using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fenroto.Common.Web.Util
{
    /// <summary>Merges the cells of adjacent rows of a bound grid whose compare columns read the same (one cell spanning them).</summary>
    public class DataGridMerger
    {
        private readonly DataGrid grid;
        private readonly List<int> compare = new List<int>();
        private readonly List<int> merge = new List<int>();

        public DataGridMerger(DataGrid grid)
        {
            this.grid = grid;
        }

        public void AddCompareColumn(int column)
        {
            compare.Add(column);
        }

        public void AddMergeColumn(int column)
        {
            merge.Add(column);
        }

        public void Merge()
        {
            DataGridItem first = null;
            foreach (DataGridItem item in grid.Items)
            {
                if (first == null || compare.Any(i => Text(first.Cells[i]) != Text(item.Cells[i])))
                {
                    first = item;
                    continue;
                }
                foreach (int i in merge)
                {
                    first.Cells[i].RowSpan = Math.Max(first.Cells[i].RowSpan, 1) + 1;
                    item.Cells[i].Visible = false;
                }
            }
        }

        /// <summary>The cell's text, or the text of the buttons and links in it.</summary>
        private static string Text(TableCell cell)
        {
            return cell.Text + string.Concat(cell.Controls.Cast<Control>().Select(c => c is IButtonControl ? ((IButtonControl)c).Text : c is HyperLink ? ((HyperLink)c).Text : ""));
        }
    }
}
