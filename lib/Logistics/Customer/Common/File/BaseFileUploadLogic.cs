using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Fenroto.Common.Data;
using Fenroto.Common.IO.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.File
{
    /// <summary>
    /// An upload of a type (アップロードファイル種別), made by the upload pages with (type ID, login user, DBUtil): it reads
    /// the file(s), records a ファイルエラー row for each row it cannot read, and when there is none stores the file(s)
    /// as ファイル rows of the type's layout(s) with their data counts.
    /// </summary>
    public abstract class BaseFileUploadLogic
    {
        protected string アップロードファイル種別ID { get; private set; }
        protected LoginUser LoginUser { get; private set; }
        protected DBUtil DBUtil { get; private set; }

        private readonly List<ファイルVO> files = new List<ファイルVO>();
        private readonly List<ファイルエラーVO> errors = new List<ファイルエラーVO>();

        protected BaseFileUploadLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil)
        {
            this.アップロードファイル種別ID = アップロードファイル種別ID;
            LoginUser = loginUser;
            DBUtil = dbUtil;
        }

        /// <summary>The upload type (its layout IDs).</summary>
        protected アップロードファイル種別LVO アップロードファイル種別
        {
            get { return new アップロードファイル種別Logic(LoginUser, DBUtil).Getアップロードファイル種別LVO(アップロードファイル種別ID); }
        }

        /// <summary>Reads a file of the layout: records the rows it cannot read (AddError) and gives the number of data rows.</summary>
        protected abstract int Read(string アップロードレイアウトID, byte[] data);

        protected void AddError(int 行番号, string エラーメッセージ)
        {
            errors.Add(new ファイルエラーVO { 行番号 = 行番号, エラーメッセージ = エラーメッセージ });
        }

        /// <summary>Reads the uploaded file of the layout and keeps it to store.</summary>
        protected void Add(string アップロードレイアウトID, Stream stream, string fileName)
        {
            byte[] data = stream.ToBytes();
            files.Add(new ファイルVO { ファイル種別 = アップロードレイアウトID, ファイル名 = fileName, サイズ = data.Length, データ件数 = Read(アップロードレイアウトID, data), ファイル = data });
        }

        /// <summary>Replaces the user's errors with the new ones, or stores the files when there are none; false when there are errors.</summary>
        protected bool Save()
        {
            var logic = new ファイルエラーLogic(LoginUser, DBUtil);
            logic.DeleteBy更新ユーザID(LoginUser.ユーザID);
            if (errors.Count > 0)
            {
                logic.Register(errors);
                return false;
            }
            new ファイルLogic(LoginUser, DBUtil).Register(files);
            return true;
        }

        /// <summary>Reads a text file: the number of its lines that hold something; a line with control bytes (not text) is an error.</summary>
        protected int ReadLines(byte[] data)
        {
            // Each byte as a char (ISO-8859-1), since the control bytes are the same in any of the encodings of text files.
            string[] lines = Encoding.GetEncoding("iso-8859-1").GetString(data).Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Any(c => c < ' ' && c != '\t' && c != '\r')) AddError(i + 1, "テキストとして読めません。");
            }
            return lines.Count(l => l.Trim('\r').Length > 0);
        }
    }

    /// <summary>An upload of one file of the type's single-file layout.</summary>
    public abstract class BaseSingleFileUploadLogic : BaseFileUploadLogic
    {
        protected BaseSingleFileUploadLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        public bool Process(Stream stream, string fileName)
        {
            Add(アップロードファイル種別.単一ファイルレイアウトID, stream, fileName);
            return Save();
        }
    }

    /// <summary>An upload of a header file and a detail file, of the type's header and detail layouts.</summary>
    public abstract class BaseCombinedFileUploadLogic : BaseFileUploadLogic
    {
        protected BaseCombinedFileUploadLogic(string アップロードファイル種別ID, LoginUser loginUser, DBUtil dbUtil) : base(アップロードファイル種別ID, loginUser, dbUtil)
        {
        }

        public bool Process(Stream header, string headerName, Stream detail, string detailName)
        {
            var type = アップロードファイル種別;
            Add(type.複合ヘッダレイアウトID, header, headerName);
            Add(type.複合明細レイアウトID, detail, detailName);
            return Save();
        }
    }
}
