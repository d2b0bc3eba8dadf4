/*
 * Tests the Excel upload pages for orders, products and expected receipts against the tables they
 * fill. Sheet builds .xlsx or .xls bytes with NPOI from cell addresses, OrderSheet and Product
 * prepare the inputs, and Upload posts the file with any extra form changes. Orders or direct
 * queries then read back what was registered. Product codes start with 荷 and a random suffix, so
 * the LIKE queries see only the test's own rows.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests;

/// <summary>Excel uploads of orders, products and expected receipts, the error list, past uploaded files.</summary>
public class FileUploadTests
{
    /// <summary>
    /// Registers the code page encodings so that Shift_JIS, used to read the error CSV below, can
    /// be found.
    /// </summary>
    static FileUploadTests() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

    static string U() => Guid.NewGuid().ToString("N")[..10];

    /// <summary>A workbook (.xlsx or .xls) whose first sheet has the cells given by address (numbers, dates or text).</summary>
    static byte[] Sheet(bool xlsx, params (string Cell, object Value)[] cells)
    {
        IWorkbook book = xlsx ? new XSSFWorkbook() : new HSSFWorkbook();
        var sheet = book.CreateSheet();
        foreach (var (address, value) in cells)
        {
            var at = new CellReference(address);
            // An existing row is reused so that several cells on one row survive. CellReference
            // turns an address such as C25 into zero-based row 24, column 2.
            var cell = (sheet.GetRow(at.Row) ?? sheet.CreateRow(at.Row)).CreateCell(at.Col);
            // Ints are written as numbers and DateTimes as dates; anything else is cast to string.
            if (value is int n) cell.SetCellValue(n);
            else if (value is DateTime d) cell.SetCellValue(d);
            else cell.SetCellValue((string)value);
        }
        var stream = new MemoryStream();
        book.Write(stream);
        return stream.ToArray();
    }

    /// <summary>An order sheet: the recipient and requester, and a line (code, quantity) from row 30 for each code.</summary>
    static byte[] OrderSheet(params string[] codes) => Sheet(true, new (string, object)[]
    {
        ("B1", "通常"), ("C5", "100-0001"), ("C6", "東京都"), ("C7", "千代田区1"), ("C9", "03-0000-0001"), ("C12", "届先"),
        ("C15", "530-0001"), ("C16", "大阪府"), ("C17", "北区1"), ("C19", "06-0000-0001"), ("C22", "依頼主"),
        ("C25", DateTime.Today.AddDays(3)), ("C26", "午前中"),
    }.Concat(codes.SelectMany((c, i) => new (string, object)[] { ($"A{30 + i}", c), ($"B{30 + i}", i + 2) })).ToArray());

    /// <summary>
    /// The product's ID and its code are both the given code, so queries can match 商品ID against the
    /// code prefix.
    /// </summary>
    static void Product(string code, string name = "元") =>
        Db.Exec($"INSERT INTO 商品 (商品ID, 商品コード, 商品名, 表示, 在庫管理) VALUES ('{code}', '{code}', '{name}', '1', 'する')");

    static WebForm Page(string page, string type) => WebForm.LogIn("admin", "admin").Get($"FileUpload/{page}.aspx?UploadFileTypeID={type}");

    static WebForm Upload(WebForm page, string name, byte[] data, Dictionary<string, string> changes = null) =>
        page.Post("clbtnアップロード", changes, file: ("fileファイル_ファイル", name, data));

    /// <summary>The orders (code, irregular flag, slip type, time slot, file name) with a line of a product coded u….</summary>
    static string Orders(string u) => Db.Exec("SELECT string_agg(x, ',' ORDER BY x) FROM (SELECT DISTINCT o.注文コード || '|' || o.イレギュラー区分 || '|' || o.伝票種別ID"
        + $" || '|' || o.配達指定時間帯ID || '|' || f.ファイル名 AS x FROM 注文 o JOIN 注文明細 m ON m.注文ID = o.注文ID JOIN ファイル f ON f.ファイルID = o.ファイルID WHERE m.商品ID LIKE '{u}%') t");

    [Fact]
    public void OrderSheetIsRegisteredAsIrregularOrdersSplitOneLineEachAndShownAsLatestUpload()
    {
        string u = "荷" + U();
        Product(u + "1");
        Product(u + "2");
        var page = Page("アップロードExcel", "13-1");
        // Choosing the split option posts back as the radio list's second item, whose control name
        // is the field key plus $1.
        page.Post(changes: new() { ["rbl注文分割"] = "する" }, eventTarget: page.Fields().Keys.First(k => k.EndsWith("rbl注文分割")) + "$1");
        // With a split count of 1, the two lines become two orders, numbered -01 and -02 after a
        // dated IR- code.
        Upload(page, u + ".xlsx", OrderSheet(u + "1", u + "2"), new() { ["txt分割注文数"] = "1", ["rblイレギュラー区分"] = "イレギュラー" });
        Assert.True(page.Has("アップロードしました。"), page.Html);
        Assert.Equal(u + ".xlsx", page.Text("lblファイル_ファイル名"));
        Assert.Equal("2", page.Text("lblファイル_データ件数"));
        string code = "IR-" + DateTime.Now.ToString("yyyyMMdd");
        Assert.Matches($"^{code}\\d{{4}}-01\\|イレギュラー\\|Y4\\|Y4-1\\|{u}.xlsx,{code}\\d{{4}}-02\\|イレギュラー\\|Y4\\|Y4-1\\|{u}.xlsx$", Orders(u));
    }

    [Fact]
    public void ProductSheetRegistersNewProductsWithAJanAndUpdatesExistingOnes()
    {
        string u = "荷" + U();
        Product(u + "1");
        var page = Upload(Page("商品アップロードExcel", "13-2"), "items.xls", Sheet(false, ("B2", "春"), ("A7", u + "1"), ("C7", "更新"), ("A8", u + "2"), ("C8", "新規"), ("D8", "L"), ("E8", "赤")));
        Assert.True(page.Has("アップロードしました。"), page.Html);
        // The existing product keeps its code but takes the new name; both products carry supplier
        // 13-1 and the value of B2 in 汎用5.
        Assert.Equal($"{u}1|更新|13-1|春,{u}2|新規|13-1|春", Db.Exec($"SELECT string_agg(商品コード || '|' || 商品名 || '|' || 仕入先ID || '|' || 汎用5, ',' ORDER BY 商品コード) FROM 商品 WHERE 商品コード LIKE '{u}%'"));
        string jan = Db.Exec($"SELECT JANコード || '|' || サイズ || '|' || 色 FROM 商品 WHERE 商品コード = '{u}2'");
        Assert.Matches("^2\\d{12}\\|L\\|赤$", jan);
        // Checks the EAN-13 check digit: digits at even positions weigh 1 and those at odd
        // positions 3, and the total must be a multiple of 10.
        Assert.Equal(0, jan.Take(13).Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum() % 10);
    }

    [Fact]
    public void ExpectedReceiptSheetIsRegisteredAsOneReceiptWithItsLines()
    {
        string u = "荷" + U();
        Product(u + "1");
        Product(u + "2");
        var page = Upload(Page("入庫予定アップロードExcel", "13-3"), "duein.xls", Sheet(false, ("B2", "便A"), ("B4", new DateTime(2030, 4, 1)), ("G4", "倉庫1"),
            ("A7", u + "1"), ("B7", "色1"), ("F7", 5), ("H7", "備1"), ("A8", u + "2"), ("F8", 7)));
        Assert.True(page.Has("アップロードしました。"), page.Html);
        // The header takes its date from B4, G4 into 汎用1 and B2 into 汎用2. The second line has no B
        // or H cell, so its 汎用7 and 汎用9 are empty.
        Assert.Equal($"2030/04/01|13-1|倉庫1|便A|duein.xls|未入庫:{u}1|5|色1|備1,{u}2|7||", Db.Exec("SELECT to_char(y.予定日, 'YYYY/MM/DD') || '|' || y.仕入先ID || '|' || y.汎用1 || '|' || y.汎用2"
            + " || '|' || f.ファイル名 || '|' || y.ステータス || ':' || string_agg(m.商品ID || '|' || m.予定数量 || '|' || coalesce(m.汎用7, '') || '|' || coalesce(m.汎用9, ''), ',' ORDER BY m.商品ID)"
            + $" FROM 入庫予定 y JOIN 入庫予定明細 m ON m.入庫予定ID = y.入庫予定ID JOIN ファイル f ON f.ファイルID = y.ファイルID WHERE m.商品ID LIKE '{u}%' GROUP BY y.入庫予定ID, f.ファイル名"));
    }

    [Fact]
    public void SheetWithAPostalCodeWithoutItsHyphenIsRefusedWithAMessage()
    {
        // C5 lacks the hyphen while C15 has it, and the message names both cells.
        var page = Upload(Page("アップロードExcel", "13-1"), U() + ".xlsx", Sheet(true, ("C5", "1000001"), ("C15", "530-0001"), ("A30", "X"), ("B30", 1)));
        Assert.True(page.Has("郵便番号（C5・C15）は「314-2211」のような形式で入力してください。"), page.Html);
    }

    [Fact]
    public void SheetWithAnUnknownProductRegistersNothingAndListsTheErrorForDownload()
    {
        string u = "荷" + U();
        Product(u + "1");
        var page = Upload(Page("アップロードExcel", "13-1"), u + ".xlsx", OrderSheet(u + "1", u + "X"));
        Assert.EndsWith("/ファイルエラー.aspx", page.Url);
        // The second code sits on row 31, so that row is the one reported.
        Assert.Matches($"<td>31</td><td>商品コード「{u}X」は登録されていません。</td>", page.Html);
        Assert.Equal("1", page.Text("lblファイルエラーAllCount"));
        Assert.Equal("", Orders(u));
        Assert.Equal("0", Db.Exec($"SELECT COUNT(*) FROM ファイル WHERE ファイル名 = '{u}.xlsx'"));
        // The error list downloads as Shift_JIS CSV with every field quoted and CRLF line ends.
        string csv = Encoding.GetEncoding("Shift_JIS").GetString(page.Post("clbtnダウンロード").Bytes);
        Assert.Equal($"\"行番号\",\"エラーメッセージ\"\r\n\"31\",\"商品コード「{u}X」は登録されていません。\"\r\n", csv);
        // Back from the error page returns to the Excel upload page.
        Assert.EndsWith("/アップロードExcel.aspx", page.Get("FileUpload/ファイルエラー.aspx").Post("clbtn戻る").Url);
    }

    [Fact]
    public void PastUploadsAreListedByDateAndTheOneChosenDownloadedAsUploaded()
    {
        string u = "荷" + U();
        Product(u + "1");
        byte[] file = OrderSheet(u + "1");
        // After two uploads, the list must pick out the first file by its name.
        var page = Upload(Upload(Page("アップロードExcel", "13-1"), u + ".xlsx", file), "later.xlsx", OrderSheet(u + "1")).Post("clbtn過去データ");
        string today = DateTime.Today.ToString("yyyy/MM/dd");
        page.Post("clbtn検索", new() { ["mdxファイル_更新日From"] = today, ["mdxファイル_更新日To"] = today });
        // Captures the row's selector name and value, and the size as shown.
        var row = Regex.Match(page.Html, $"name=\"([^\"]*)\" value=\"([^\"]*)\"[^>]*/></td><td>\\d+</td><td>{today} [0-9:]+</td><td>運用 太郎</td><td>{u}.xlsx</td><td>([0-9,]+)</td><td>1</td>");
        Assert.True(row.Success, page.Html);
        // Sizes are shown with thousands separators.
        Assert.Equal(file.Length.ToString("#,0"), row.Groups[3].Value);
        Assert.Equal(file, page.Post("clbtnダウンロード", new() { [row.Groups[1].Value] = row.Groups[2].Value }).Bytes);
    }

    [Fact]
    public void EmptyFileIsRefused()
    {
        var page = Upload(Page("商品アップロードExcel", "13-2"), "empty.xls", new byte[0]);
        Assert.True(page.Has("空のファイルはアップロードできません。"));
    }
}
