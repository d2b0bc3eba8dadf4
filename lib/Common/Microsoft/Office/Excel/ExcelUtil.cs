using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Fenroto.Common.Util;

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

        /// <summary>Opens a workbook file, .xls or .xlsx as its content tells, on its first sheet; the file is not kept open.</summary>
        public void Open(string path)
        {
            using (var stream = File.OpenRead(path)) workbook = WorkbookFactory.Create(stream);
            sheet = workbook.GetSheetAt(0);
        }

        /// <summary>The text or number (without ".0") of a cell, or of its formula's result; null when the cell is empty.</summary>
        public string GetString(int row, int column)
        {
            ICell cell = sheet.GetRow(row - 1)?.GetCell(column - 1);
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            return type == CellType.Numeric ? cell.NumericCellValue.ToString() : type == CellType.String ? cell.StringCellValue : null;
        }

        /// <summary>The text of the cell at an address such as "C5".</summary>
        public string GetString(string address)
        {
            var reference = new CellReference(address);
            return GetString(reference.Row + 1, reference.Col + 1);
        }

        /// <summary>The date of the cell at the address: a date cell or a date text; null when there is none.</summary>
        public DateTime? GetDateTime(string address)
        {
            var reference = new CellReference(address);
            ICell cell = sheet.GetRow(reference.Row)?.GetCell(reference.Col);
            return cell != null && cell.CellType == CellType.Numeric ? cell.DateCellValue : DateTimeUtil.GetDate(GetString(address));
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
