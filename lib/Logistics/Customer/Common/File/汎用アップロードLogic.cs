using Fenroto.Common.Data;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Logistics.Common;

namespace Fenroto.Logistics.Customer.Common.File
{
    /// <summary>The generic upload: a text file of any layout, stored as it is, a data row per line.</summary>
    public class 汎用アップロードLogic : BaseSingleFileUploadLogic
    {
        public 汎用アップロードLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        protected override int Read(string アップロードレイアウトID, byte[] data)
        {
            return ReadLines(data);
        }
    }

    /// <summary>The generic Excel upload: a workbook stored as it is, a data row per row down to the first empty cell of column A.</summary>
    public class 汎用ExcelアップロードLogic : BaseExcelFileUploadLogic
    {
        public 汎用ExcelアップロードLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        protected override int Read(ExcelUtil excel)
        {
            int row = 1;
            while (!string.IsNullOrEmpty(excel.GetString(row, 1))) row++;
            return row - 1;
        }
    }

    /// <summary>The generic header and detail upload: two text files stored as they are, a data row per line.</summary>
    public class 汎用複合アップロードLogic : BaseCombinedFileUploadLogic
    {
        public 汎用複合アップロードLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        protected override int Read(string アップロードレイアウトID, byte[] data)
        {
            return ReadLines(data);
        }
    }
}
