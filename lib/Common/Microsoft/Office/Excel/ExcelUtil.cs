using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Fenroto.Common.Microsoft.Office.Excel
{
    /// <summary>An Excel workbook (NPOI) worked on one sheet; rows and columns count from 1.</summary>
    public class ExcelUtil : IDisposable
    {
        private IWorkbook workbook;
        private ISheet sheet;
        private ICellStyle dateStyle;

        /// <summary>Makes a new .xls workbook with one sheet.</summary>
        public void Create()
        {
            workbook = new HSSFWorkbook();
            sheet = workbook.CreateSheet();
        }

        public void ModifySheetName(string name)
        {
            workbook.SetSheetName(workbook.GetSheetIndex(sheet), name);
        }

        public void SetString(int row, int column, string value)
        {
            Cell(row, column).SetCellValue(value);
        }

        /// <summary>Writes a date shown as yyyy/mm/dd; a null date leaves the cell empty.</summary>
        public void SetDate(int row, int column, DateTime? value)
        {
            if (!value.HasValue) return;
            if (dateStyle == null)
            {
                dateStyle = workbook.CreateCellStyle();
                dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy/mm/dd");
            }
            ICell cell = Cell(row, column);
            cell.SetCellValue(value.Value);
            cell.CellStyle = dateStyle;
        }

        /// <summary>The workbook as the bytes of its file.</summary>
        public byte[] GetContents()
        {
            using (var stream = new MemoryStream())
            {
                workbook.Write(stream);
                return stream.ToArray();
            }
        }

        private ICell Cell(int row, int column)
        {
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            return r.GetCell(column - 1) ?? r.CreateCell(column - 1);
        }

        public void Dispose()
        {
            if (workbook != null) workbook.Close();
        }
    }
}
