using System;
using System.IO;
using Fenroto.Common.Data;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Logistics.Common;

namespace Fenroto.Logistics.Customer.Common.File
{
    /// <summary>An upload of one Excel workbook (.xls or .xlsx) of the type's single-file layout.</summary>
    public abstract class BaseExcelFileUploadLogic : BaseSingleFileUploadLogic
    {
        protected BaseExcelFileUploadLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        /// <summary>Reads the workbook's first sheet: records the rows it cannot read (AddError) and gives the number of data rows.</summary>
        protected abstract int Read(ExcelUtil excel);

        /// <summary>Opens the file as a workbook; a file that is none is an error (row 0).</summary>
        protected sealed override int Read(string アップロードレイアウトID, byte[] data)
        {
            string path = Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllBytes(path, data);
                using (var excel = new ExcelUtil())
                {
                    try
                    {
                        excel.Open(path);
                    }
                    catch (Exception)
                    {
                        AddError(0, "Excelファイルとして読めません。");
                        return 0;
                    }
                    return Read(excel);
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
