/*
 * Tests the upload pages whose handling follows the upload file type ID in the query string, plus
 * the download page. Files are built in memory as text or as an .xls workbook and posted through
 * the file control. They are checked on the result page and, through Stored, in the ファイル table as
 * type, size, data count and hex content. A file that cannot be read leads to ファイルエラー.aspx with a
 * row number and message.
 */
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests;

/// <summary>Uploads through the class the upload type names (XLS, single file, header and detail), the generic upload, downloads.</summary>
public class FileTypeTests
{
    static string U() => Guid.NewGuid().ToString("N")[..10];

    /// <summary>
    /// The text is UTF-8 and each line ends with CRLF, so Text("x") is three bytes.
    /// </summary>
    static byte[] Text(params string[] lines) => Encoding.UTF8.GetBytes(string.Join("\r\n", lines) + "\r\n");

    /// <summary>An .xls workbook with the texts down column A.</summary>
    static byte[] Xls(params string[] a)
    {
        var book = new HSSFWorkbook();
        var sheet = book.CreateSheet();
        // Each text goes in column A of its own row, so the workbook has as many rows as texts.
        for (int i = 0; i < a.Length; i++) sheet.CreateRow(i).CreateCell(0).SetCellValue(a[i]);
        var stream = new MemoryStream();
        book.Write(stream);
        return stream.ToArray();
    }

    static WebForm Page(string page, string type) => WebForm.LogIn("admin", "admin").Get($"FileUpload/{page}.aspx?UploadFileTypeID={type}");

    static WebForm Upload(WebForm page, string name, byte[] data) => page.Post("clbtnアップロード", file: ("fileファイル_ファイル", name, data));

    /// <summary>
    /// An empty result means that no file of that name was stored.
    /// </summary>
    static string Stored(string name) => Db.Exec($"SELECT ファイル種別 || '|' || サイズ || '|' || データ件数 || '|' || encode(ファイル, 'hex') FROM ファイル WHERE ファイル名 = '{name}'");

    [Fact]
    public void XlsUploadStoresTheWorkbookWithItsRowsAsLatestUploadAndInPastData()
    {
        string name = U() + ".xls";
        byte[] xls = Xls("a", "b", "c");
        var page = Upload(Page("アップロードXLS", "14-1"), name, xls);
        Assert.True(page.Has("アップロードしました。"), page.Html);
        Assert.Equal(name, page.Text("lblファイル_ファイル名"));
        Assert.Equal("3", page.Text("lblファイル_データ件数"));
        // Three rows give a data count of 3, and the stored size and content equal the workbook's
        // bytes.
        Assert.Equal($"14-1|{xls.Length}|3|{Convert.ToHexString(xls).ToLower()}", Stored(name));
        Assert.True(page.Post("clbtn過去データ").Has(name));
    }

    [Fact]
    public void XlsUploadOfAFileThatIsNoWorkbookLeadsToFileError()
    {
        string name = U() + ".xls";
        // Plain text is not a workbook, so the error is reported for row 0.
        var page = Upload(Page("アップロードXLS", "14-1"), name, Text("a,b"));
        Assert.EndsWith("/ファイルエラー.aspx", page.Url);
        Assert.Matches("<td>0</td><td>Excelファイルとして読めません。</td>", page.Html);
        Assert.Equal("", Stored(name));
    }

    [Fact]
    public void SingleFileUploadStoresTheTextWithItsLinesOrListsTheLinesItCannotRead()
    {
        string name = U() + ".csv";
        // The second line holds a NUL character, so the error names row 2.
        var page = Upload(Page("アップロード単一", "14-2"), name, Text("a,1", "b\0,2", "c,3"));
        Assert.EndsWith("/ファイルエラー.aspx", page.Url);
        Assert.Matches("<td>2</td><td>テキストとして読めません。</td>", page.Html);
        // The blank line is not counted: 'a,1', '' and 'c,3' with their CRLFs make 5 + 2 + 5 = 12
        // bytes and 2 data rows.
        page = Upload(page.Get("FileUpload/アップロード単一.aspx"), name, Text("a,1", "", "c,3"));
        Assert.True(page.Has("アップロードしました。"), page.Html);
        Assert.Equal("2", page.Text("lblファイル_データ件数"));
        Assert.StartsWith("14-2|12|2|", Stored(name));
        Assert.True(page.Post("clbtn過去データ").Has(name));
    }

    [Fact]
    public void CombinedUploadStoresHeaderAndDetailListsOnlyTheseInPastDataAndRefusesAnEmptyOne()
    {
        string h = U() + "h.csv", d = U() + "d.csv";
        // The single-file page, opened first, leaves its type in the session slot the pages share.
        var page = Page("アップロード単一", "14-2").Get("FileUpload/アップロード複合.aspx?UploadFileTypeID=14-3");
        // The detail file is zero bytes, so the pair is refused.
        page.Post("clbtnアップロード", file: ("fileファイルヘッダ_ファイル", h, Text("h")), file2: ("fileファイル明細_ファイル", d, new byte[0]));
        Assert.True(page.Has("空のファイルはアップロードできません。"));
        page.Post("clbtnアップロード", file: ("fileファイルヘッダ_ファイル", h, Text("h")), file2: ("fileファイル明細_ファイル", d, Text("d1", "d2")));
        Assert.True(page.Has("アップロードしました。"), page.Html);
        Assert.Equal(h, page.Text("lblファイルヘッダ_ファイル名"));
        Assert.Equal("2", page.Text("lblファイル明細_データ件数"));
        // The header "h" plus CRLF is 3 bytes and one row; the detail "d1", "d2" is 8 bytes and
        // two rows, stored under 14-4 rather than 14-3.
        Assert.StartsWith("14-3|3|1|", Stored(h));
        Assert.StartsWith("14-4|8|2|", Stored(d));
        string other = U() + ".xls";
        // This adds a file of type 14-1 with the same user and today's date, which this page's
        // past data must leave out.
        Db.Exec($"INSERT INTO ファイル (ファイルID, ファイル種別, ファイル名, 更新ユーザID, 更新日) SELECT '{other}', '14-1', '{other}', 更新ユーザID, now() FROM ファイル WHERE ファイル名 = '{h}'");
        page.Post("clbtn過去データ");
        Assert.True(page.Has(h) && page.Has(d) && !page.Has(other));
    }

    [Fact]
    public void GenericUploadStoresTheFile()
    {
        string name = U() + ".txt";
        var page = Upload(Page("アップロード汎用", "14-4"), name, Text("x"));
        Assert.True(page.Has("アップロードしました。"), page.Html);
        Assert.Equal(name, page.Text("lblファイル_ファイル名"));
        // The file is posted as type 14-4 but stored as 14-5, and the hex is the bytes of
        // Text("x").
        Assert.Equal("14-5|3|1|780d0a", Stored(name));
    }

    [Fact]
    public void TheClassTheTypeNamesIsTheOneCreated()
    {
        string type = "t" + U(), name = U() + ".csv";
        // A new upload type with the single-file layout, naming a generic Excel upload class.
        Db.Exec($"INSERT INTO アップロードファイル種別 (アップロードファイル種別ID, アップロードファイル種別名, 単一ファイルレイアウトID, アセンブリ名, クラス名) "
            + $"VALUES ('{type}', 'Excel', '14-2', 'Fenroto.dll', 'Fenroto.Logistics.Customer.Common.File.汎用ExcelアップロードLogic')");
        var page = Upload(Page("アップロード単一", type), name, Text("a,1"));
        // The single-file page now fails with the Excel message, so the class named in the type
        // row is the one that reads the file.
        Assert.Matches("<td>0</td><td>Excelファイルとして読めません。</td>", page.Html);
    }

    [Fact]
    public void DownloadListsTheFilesOfTheTypeByDateAndSendsTheOneChosen()
    {
        string u = U();
        // Two files of type D14-1, one updated now and one ten days ago.
        foreach (var (id, days) in new[] { (u + "1", 0), (u + "2", -10) })
            Db.Exec($"INSERT INTO ファイル (ファイルID, 更新日, ファイル種別, ファイル名, サイズ, データ件数, ファイル, 更新ユーザID) "
                + $"SELECT '{id}', now() + interval '{days} days', 'D14-1', '{id}.csv', 3, 1, decode('00ff0a', 'hex'), ユーザID FROM ユーザ WHERE ログインID = 'admin'");
        var page = WebForm.LogIn("admin", "admin").Get("FileDownload/ダウンロード.aspx?DownloadFileTypeID=14-1");
        Assert.Equal("出荷実績 (CSV)", page.Text("lblレイアウト_レイアウト名"));
        string today = DateTime.Today.ToString("yyyy/MM/dd");
        // A search for today only must leave out the older file.
        page.Post("clbtn検索", new() { ["mdxファイル_更新日From"] = today, ["mdxファイル_更新日To"] = today });
        Assert.False(page.Has(u + "2.csv"));
        // Captures the name and value of the row's selector, so the download can post that row as
        // the chosen one.
        var row = Regex.Match(page.Html, $"name=\"([^\"]*)\" value=\"([^\"]*)\"[^>]*/></td><td>{u}1</td><td>{today} [0-9:]+</td><td>運用 太郎</td><td>{u}1.csv</td><td>3</td><td>1</td>");
        Assert.True(row.Success, page.Html);
        // The bytes inserted with decode come back unchanged.
        Assert.Equal(new byte[] { 0, 255, 10 }, page.Post("clbtnダウンロード", new() { [row.Groups[1].Value] = row.Groups[2].Value }).Bytes);
    }

    [Fact]
    public void DownloadWithoutATypeIdSaysSo()
    {
        var page = WebForm.LogIn("admin", "admin").Get("FileDownload/ダウンロード.aspx");
        Assert.True(page.Has("ダウンロードファイル種別IDが指定されていません。管理者に連絡してください。"));
    }
}
