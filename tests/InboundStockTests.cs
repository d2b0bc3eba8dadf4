/*
 * Drives the warehouse search pages for receipts, binned-receipt totals, stock and movements. Each
 * test inserts masters and transaction rows straight into the database with Db.Exec, then searches
 * from a fresh login. It compares the grid count, the decoded grid cells and the CSV download with
 * the rows it inserted. Every id and code carries a suffix from U, so a search on a code or name
 * containing it matches only that test's rows. Masters must run before Receipt, because receipt
 * lines point at its expected receipt and products.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

/// <summary>Receipts, binning, stock and movements: rows the warehouse side records, read through the pages.</summary>
public class InboundStockTests
{
    /// <summary>
    /// Ten hex characters of a new GUID, short enough to embed in codes yet unique per test.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];

    static WebForm Click(WebForm page, string text) => page.Click(text);

    /// <summary>
    /// Quotes each value and joins the values with commas, matching a run of fields in a download
    /// line: Csv("10", "8") yields "10","8" with the quotes, and an empty value yields two quote
    /// marks.
    /// </summary>
    static string Csv(params string[] values) => string.Join(",", values.Select(v => $"\"{v}\""));

    /// <summary>
    /// Each search starts from a new admin login and the menu link, then posts the conditions with
    /// 検索.
    /// </summary>
    static WebForm Search(string menu, Dictionary<string, string> conditions) => Click(WebForm.LogIn("admin", "admin"), menu).Post("clbtn検索", conditions);

    /// <summary>The cells of the grid row that shows the text, joined by "|".</summary>
    static string Row(WebForm page, string text)
    {
        // Singleline lets .*? span line breaks, and the lazy match stops at the first </tr>. First
        // throws when no row contains the text, which fails the test.
        var row = Regex.Matches(page.Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).First(m => m.Value.Contains(text)).Groups[1].Value;
        // Cells are HTML-decoded and trimmed, so an empty cell leaves two bars in a row, as in
        // 2024/04/10||Ka{u}.
        return string.Join("|", Regex.Matches(row, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Select(c => WebUtility.HtmlDecode(c.Groups[1].Value).Trim()));
    }

    /// <summary>Category c{u}, supplier s{u}, products a{u} (in c{u}) and b{u}, and an expected receipt Y{u} of 10 a{u}.</summary>
    static void Masters(string u) => Db.Exec($"INSERT INTO カテゴリ VALUES ('c{u}', 'C{u}', 1); INSERT INTO 仕入先 (仕入先ID, 仕入先コード, 仕入先名) VALUES ('s{u}', 's{u}', 'S{u}');"
        + $"INSERT INTO 商品 (商品ID, 商品コード, 商品名, 型番, JANコード, カテゴリID) VALUES ('a{u}', 'Pa{u}', 'Na{u}', 'Ka{u}', 'Ja{u}', 'c{u}'), ('b{u}', 'Pb{u}', 'Nb{u}', 'Kb{u}', 'Jb{u}', NULL);"
        + $"INSERT INTO 入庫予定 VALUES ('y{u}', 'Y{u}', 's{u}'); INSERT INTO 入庫予定明細 VALUES ('y{u}', 'y{u}', 'a{u}', 10);");

    /// <summary>A receipt of the expected receipt Y{u} with lines (商品, 数量, 状態, 棚入日).</summary>
    static void Receipt(string id, string u, string day, string irregular, string reason, string remark, params (string item, int qty, string state, string binned)[] lines) =>
        Db.Exec($"INSERT INTO 入庫 VALUES ('{id}', '{day}', 'y{u}', 'D{u}', '検品済', '{irregular}', {reason}, {remark});"
            + string.Concat(lines.Select((l, i) => $"INSERT INTO 入庫明細 VALUES ('{id}-{i}', '{id}', '{l.item}{u}', {l.qty}, 'y{u}', '{l.state}', '棚入済', {l.binned});")));

    [Fact]
    public void ReceiptsAreSearchedByEveryFieldListedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // Both receipts fall on the same day under the same expected receipt and delivery number.
        // r is irregular, with reason A and remark B, and q is normal, so only the 区分 condition
        // drops q.
        Receipt("r" + u, u, "2024-04-10 23:00", "イレギュラー", "'A'", "'B'", ("a", 8, "良品", "NULL"), ("b", 1, "良品", "NULL"));
        Receipt("q" + u, u, "2024-04-10", "通常", "NULL", "NULL", ("a", 2, "良品", "NULL"));

        var list = Search("入庫", new() { ["ddl商品_カテゴリID"] = "c" + u, ["mdx入庫_入庫日From"] = "2024/04/10", ["mdx入庫_入庫日To"] = "2024/04/10",
            ["ddl入庫_入庫予定_仕入先ID"] = "s" + u, ["txt入庫_納品番号"] = "D" + u, ["cddl入庫_ステータス$lst"] = "検品済", ["txt入庫_入庫予定_入庫予定コード"] = "Y" + u,
            ["txt入庫_入庫明細_商品_商品コード"] = "Pa" + u, ["txt入庫_入庫明細_商品_商品名"] = "Na" + u, ["txt入庫_入庫明細_商品_型番"] = "Ka" + u,
            ["txt入庫_入庫明細_商品_JANコード"] = "Ja" + u, ["cddlイレギュラー区分$lst"] = "イレギュラー" });
        Assert.Contains("/Warehousing/入庫List.aspx", list.Url);
        Assert.Equal("1", list.Text("lbl入庫AllCount"));
        // The cells are the receipt date without its 23:00 time, supplier, 区分, expected code,
        // product, state, expected 10, received 8, reason and remark run together as AB, bin
        // status and model number.
        Assert.Equal($"2024/04/10|S{u}|イレギュラー|Y{u}|Pa{u}|Na{u}|良品|10|8|AB|棚入済|Ka{u}", Row(list, "Pa" + u));
        // The category and product conditions drop r's b line.
        Assert.False(list.Has("Pb" + u));

        var file = list.Post("clbtnダウンロード");
        Assert.Contains(Csv("2024/04/10", "S" + u), file.Html);
        Assert.Contains(Csv("Y" + u, "Pa" + u, "Na" + u), file.Html);
        Assert.Contains(Csv("10", "8", "AB"), file.Html);
        // With one matching row the file holds two non-empty lines, so the download follows the
        // search rather than the whole table.
        Assert.Equal(2, file.Html.Split("\r\n", StringSplitOptions.RemoveEmptyEntries).Length);

        // Going back from the list reopens the search page with the previous conditions still
        // filled in.
        var back = list.Get("Warehousing/入庫List.aspx").Post("clbtn戻る");
        Assert.EndsWith("/Warehousing/入庫Search.aspx", back.Url);
        Assert.Equal("D" + u, back.Fields().First(f => f.Key.EndsWith("txt入庫_納品番号")).Value);
        Assert.Equal("2024/04/10", back.Fields().First(f => f.Key.EndsWith("mdx入庫_入庫日To")).Value);
    }

    [Fact]
    public void ReceiptDateRangeIncludesTheWholeLastDayAndTheCountMatchesTheLines()
    {
        string u = U();
        Masters(u);
        Receipt("r" + u, u, "2024-04-10 23:59", "通常", "NULL", "'B'", ("a", 8, "良品", "NULL"), ("b", 1, "良品", "NULL"));
        Receipt("q" + u, u, "2024-04-11", "通常", "'A'", "NULL", ("a", 2, "良品", "NULL"));
        var code = new Dictionary<string, string> { ["txt入庫_入庫予定_入庫予定コード"] = "Y" + u };

        // r at 23:59 still counts for a To date of 04/10, so the range covers the whole last day.
        // The count is 2 because it counts r's two lines, not receipts.
        var day = Search("入庫", new(code) { ["mdx入庫_入庫日From"] = "2024/04/10", ["mdx入庫_入庫日To"] = "2024/04/10" });
        Assert.Equal("2", day.Text("lbl入庫AllCount"));
        // ">B<" and ">A<" match a cell holding only the remark B or only the reason A, which tells
        // the two receipts apart.
        Assert.True(day.Has("Pa" + u) && day.Has("Pb" + u) && day.Has(">B<") && !day.Has(">A<"));
        var next = Search("入庫", new(code) { ["mdx入庫_入庫日From"] = "2024/04/11" });
        Assert.Equal("1", next.Text("lbl入庫AllCount"));
        Assert.True(next.Has(">A<") && !next.Has(">B<"));
        var item = Search("入庫", new(code) { ["txt入庫_入庫明細_商品_商品コード"] = "Pb" + u });
        Assert.Equal("1", item.Text("lbl入庫AllCount"));
        Assert.False(item.Has("Pa" + u));

        // With no match the user stays on the search page and sees a message instead of an empty
        // list.
        var none = Search("入庫", new(code) { ["mdx入庫_入庫日To"] = "2024/04/09" });
        Assert.EndsWith("/Warehousing/入庫Search.aspx", none.Url);
        Assert.True(none.Has("データがありません"));
    }

    [Fact]
    public void BinnedReceiptsAreSummedPerDayAndStateListedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // On 04-12 the binned lines are 3 and 4 good plus 1 defective. On 04-13 there is one line
        // of 5 good, and the line of 6 is not yet binned.
        Receipt("r" + u, u, "2024-04-10", "イレギュラー", "'A'", "'B'", ("a", 3, "良品", "'2024-04-12'"), ("a", 4, "良品", "'2024-04-12'"),
            ("a", 1, "不良品", "'2024-04-12'"), ("a", 5, "良品", "'2024-04-13'"), ("a", 6, "良品", "NULL"));

        var list = Search("入庫棚入", new() { ["txt棚入日別状態別入庫集計_商品_商品コード"] = "Pa" + u });
        Assert.Contains("/Binning/入庫棚入List.aspx", list.Url);
        // Totals per binned day and state give three rows: 04/12 良品 7, 04/12 不良品 1 and 04/13 良品 5.
        // The unbinned 6 has no row.
        Assert.Equal("3", list.Text("lbl入庫棚入AllCount"));
        Assert.Equal($"2024/04/13|S{u}|イレギュラー|Pa{u}|Ka{u}|Na{u}|良品|5|AB", Row(list, "2024/04/13"));

        var one = Search("入庫棚入", new() { ["ddl棚入日別状態別入庫集計_商品_カテゴリID"] = "c" + u, ["mdx棚入日別状態別入庫集計_棚入日From"] = "2024/04/12",
            ["mdx棚入日別状態別入庫集計_棚入日To"] = "2024/04/12", ["cdl棚入日別状態別入庫集計_入庫_イレギュラー区分$lst"] = "イレギュラー", ["txt棚入日別状態別入庫集計_商品_商品名"] = "Na" + u,
            ["txt棚入日別状態別入庫集計_商品_型番"] = "Ka" + u, ["txt棚入日別状態別入庫集計_商品_JANコード"] = "Ja" + u, ["cdl棚入日別状態別入庫集計_状態$lst"] = "良品" });
        Assert.Equal("1", one.Text("lbl入庫棚入AllCount"));
        Assert.Contains("|良品|7|AB", Row(one, "2024/04/12"));

        var file = one.Post("clbtnダウンロード");
        Assert.Contains(Csv("2024/04/12", "S" + u), file.Html);
        Assert.Contains(Csv("Pa" + u, "Ka" + u, "Na" + u), file.Html);
        Assert.Contains(Csv("7", "AB"), file.Html);
    }

    [Fact]
    public void StockIsSearchedByProductStateAndRangesListedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // Two stock rows for a{u}, one good and one defective, plus an order quantity of 50 and
        // the supplier link that the supplier condition needs.
        Db.Exec($"INSERT INTO 在庫 VALUES ('g{u}', 'a{u}', '良品', 10, 2, 8, 1), ('x{u}', 'a{u}', '不良品', 3, 0, 3, 0);"
            + $"INSERT INTO 商品発注点 (商品ID, 発注数) VALUES ('a{u}', 50); UPDATE 商品 SET 仕入先ID = 's{u}' WHERE 商品ID = 'a{u}';");
        Receipt("r" + u, u, "2024-04-10 15:00", "通常", "NULL", "NULL", ("a", 8, "良品", "NULL"));

        var list = Search("在庫", new() { ["txt商品_商品コード"] = "Pa" + u });
        Assert.Contains("/Stock/在庫List.aspx", list.Url);
        Assert.Equal("2", list.Text("lbl在庫AllCount"));
        // 50 is the product's order quantity and 2024/04/10 is the receipt date without its time.
        // Both appear on both state rows.
        Assert.Equal($"Pa{u}|Na{u}|良品|10|2|8|1|50|2024/04/10||Ka{u}", Row(list, "良品"));
        // The test expects 0 as the defective row's third figure, although the inserted row holds
        // 3 there, so the page does not copy that column for 不良品.
        Assert.Equal($"Pa{u}|Na{u}|不良品|3|0|0|0|50|2024/04/10||Ka{u}", Row(list, "不良品"));

        // Each range is set so the good row falls inside it, and the state condition drops the
        // defective row.
        var one = Search("在庫", new() { ["txt商品_商品名"] = "Na" + u, ["txt商品_型番"] = "Ka" + u, ["txt商品_JANコード"] = "Ja" + u, ["ddl商品_カテゴリID"] = "c" + u,
            ["ddl商品_仕入先ID"] = "s" + u, ["cddl商品_在庫Ex_状態$lst"] = "良品", ["txt商品_在庫Ex_数量From"] = "10", ["txt商品_在庫Ex_数量To"] = "10",
            ["txt商品_在庫Ex_注文可能数From"] = "3", ["txt商品_在庫Ex_発注数To"] = "50", ["mdx商品_在庫Ex_最終入庫日From"] = "2024/04/10", ["mdx商品_在庫Ex_最終入庫日To"] = "2024/04/10" });
        Assert.Equal("1", one.Text("lbl在庫AllCount"));
        Assert.False(one.Has("不良品"));

        var file = one.Post("clbtnダウンロード");
        Assert.Contains(Csv("Pa" + u, "Na" + u, "Ka" + u), file.Html);
        Assert.Contains(Csv("10", "2", "8", "1", "50", "2024/04/10", ""), file.Html);
        Assert.Equal(2, file.Html.Split("\r\n", StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal(new byte[] { 0x22, 0x8F, 0xA4, 0x95, 0x69 }, file.Bytes[..5]); // "商品 in Shift_JIS
    }

    [Fact]
    public void StockQuantityMustBeAWholeNumber()
    {
        var page = Search("在庫", new() { ["txt商品_在庫Ex_注残数To"] = "x" });
        Assert.EndsWith("/Stock/在庫Search.aspx", page.Url);
        Assert.True(page.Has("整数を入力してください。"));
    }

    [Fact]
    public void MovementsAreSearchedListedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // a{u} comes in +5 on 04-10 and goes out -2 on 04-11, and b{u} has one defective receipt
        // of 1.
        Db.Exec($"INSERT INTO 受払 VALUES ('i{u}', '2024-04-10', '入庫', 'a{u}', '良品', 5), ('o{u}', '2024-04-11', '出荷', 'a{u}', '良品', -2), ('b{u}', '2024-04-10', '入庫', 'b{u}', '不良品', 1);");

        var one = Search("受払", new() { ["ddl商品_カテゴリID"] = "c" + u, ["cddl受払_受払区分$lst"] = "入庫", ["mdx受払_受払日From"] = "2024/04/10", ["mdx受払_受払日To"] = "2024/04/10",
            ["txt受払_商品_商品コード"] = "Pa" + u, ["txt受払_商品_型番"] = "Ka" + u, ["txt受払_商品_商品名"] = "Na" + u, ["txt受払_商品_JANコード"] = "Ja" + u, ["cddl受払_状態$lst"] = "良品" });
        Assert.Contains("/InOut/受払List.aspx", one.Url);
        Assert.Equal("1", one.Text("lbl受払AllCount"));
        Assert.Equal($"2024/04/10|入庫|Pa{u}|Ka{u}|Na{u}|良品|5", Row(one, "Pa" + u));

        // The name condition matches part of a name: u occurs in both Na{u} and Nb{u}, so all
        // three movements are found.
        var all = Search("受払", new() { ["txt受払_商品_商品名"] = u });
        Assert.Equal("3", all.Text("lbl受払AllCount"));
        var file = all.Post("clbtnダウンロード");
        Assert.Equal(3, file.Html.Split("\r\n", StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Contains(Csv("Pa" + u, "Ka" + u, "Na" + u), file.Html);
        // The outgoing quantity stays negative and ends its line.
        Assert.Contains(Csv("-2") + "\r\n", file.Html);
    }

    [Fact]
    public void MovementsAreSearchedBySubtitleListedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // Both a{u} movements are receipts, on 04-10 and 04-11, so only the date range separates
        // them. b{u} differs by subtitle and code.
        Db.Exec($"INSERT INTO 商品JASC (商品ID, 副題名) VALUES ('a{u}', 'T{u}'), ('b{u}', 'X{u}');"
            + $"INSERT INTO 受払 VALUES ('i{u}', '2024-04-10', '入庫', 'a{u}', '良品', 5), ('o{u}', '2024-04-11', '入庫', 'a{u}', '良品', 2), ('b{u}', '2024-04-10', '入庫', 'b{u}', '良品', 1);");

        var list = Search("受払(副題名)", new() { ["cddl受払_受払区分$lst"] = "入庫", ["mdx受払_受払日From"] = "2024/04/10", ["mdx受払_受払日To"] = "2024/04/10",
            ["txt受払_商品_商品コード"] = "Pa" + u, ["txt受払_商品_型番"] = "Ka" + u, ["txt受払_商品_商品名"] = "Na" + u, ["txt受払_商品_商品JASC_副題名"] = "T" + u });
        Assert.Contains("/InOutGarsavo/受払List.aspx", list.Url);
        Assert.Equal("1", list.Text("lbl受払AllCount"));
        // This variant shows the subtitle in place of state and quantity.
        Assert.Equal($"2024/04/10|入庫|Pa{u}|Ka{u}|Na{u}|T{u}", Row(list, "Pa" + u));

        var file = list.Post("clbtnダウンロード");
        // The line ends right after the subtitle, with no further field.
        Assert.Contains(Csv("Pa" + u, "Ka" + u, "Na" + u, "T" + u) + "\r\n", file.Html);
        Assert.Single(file.Html.Split("\r\n", StringSplitOptions.RemoveEmptyEntries));
    }
}
