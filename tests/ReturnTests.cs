/*
 * Tests the returns search, the return detail page and the unshipped-order pages against rows
 * inserted straight into the order, shipment and return tables. Order writes the order header with
 * its requester, recipient and amounts. Returns adds one shipped line and n returns on top of it,
 * and Line adds course-tagged lines with optional stock rows. Each test then opens a page from the
 * admin menu and checks counts, cells and downloads. Every value carries the same random suffix u,
 * so searches by O{u}, B{u} or K{u} match only this test's rows.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class ReturnTests
{
    /// <summary>
    /// Ten hex digits; callers append indexes to it, e.g. u+0 to u+4 for the five orders of the
    /// unshipped test.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];

    /// <summary>
    /// Opens a menu item from a fresh admin top page.
    /// </summary>
    static WebForm Menu(string item) => ItemTests.Click(WebForm.LogIn("admin", "admin"), item);

    /// <summary>Order o{u} (注文コード O{u}) with its requester, recipient D{u} and amounts; lines are added by the caller.</summary>
    static void Order(string u, string status, string irregular = "通常") => Db.Exec("INSERT INTO 注文 (注文ID, 注文コード, ステータス, 注文区分, 注文日, 運送事業者ID, 伝票種別ID, 支払方法, ギフト区分, イレギュラー区分, 伝票品名)"
        + $" VALUES ('o{u}', 'O{u}', '{status}', '通常', '2024-04-01', 'ヤマト運輸', 'Y1', '代金引換', '通常', '{irregular}', 'H{u}');"
        + $" INSERT INTO 注文依頼主 (注文ID, 依頼者名, 電話番号) VALUES ('o{u}', 'I{u}', '03'); INSERT INTO 注文荷届先 (注文ID, 荷届先名, 電話番号) VALUES ('o{u}', 'D{u}', '06');"
        + $" INSERT INTO 注文金額 (注文ID, 明細合計, 合計) VALUES ('o{u}', 1000, 1080)");

    /// <summary>Order o{u} shipped as s{u} (slip V{u}) with line d{u} of 5 of product 返{u} (G{u} in 汎用1; products coded 返… so other lists keep their first page), and returns r{u}1..n of 1 each.</summary>
    static void Returns(string u, int n)
    {
        Order(u, "出荷済");
        Db.Exec($"INSERT INTO 商品 (商品ID, 商品コード, 商品名) VALUES ('p{u}', '返{u}', 'N{u}'); INSERT INTO 注文明細 (注文明細ID, 注文ID, 商品ID, 数量, 汎用1) VALUES ('d{u}', 'o{u}', 'p{u}', 5, 'G{u}');"
            + $" INSERT INTO 出荷 VALUES ('s{u}', 'o{u}', '2024-04-03'); INSERT INTO 出荷伝票 VALUES ('s{u}', 's{u}', 'V{u}'); INSERT INTO 出荷明細 VALUES ('sd{u}', 's{u}', 'd{u}', 5);"
            + $" INSERT INTO 返品 SELECT 'r{u}' || g, 'R{u}' || lpad(g::text, 2, '0'), date '2024-05-01' + g, CASE g WHEN 1 THEN '商品不良' ELSE '顧客都合' END,"
            + $" CASE g WHEN 2 THEN '返品完了' ELSE '返品受付' END, 'B{u}' || g FROM generate_series(1, {n}) g;"
            + $" INSERT INTO 返品対象出荷 SELECT 'r{u}' || g, 's{u}', 'W{u}' || g FROM generate_series(1, {n}) g;"
            + $" INSERT INTO 返品明細 SELECT 'rd{u}' || g, 'r{u}' || g, 'sd{u}', 1, '不良品' FROM generate_series(1, {n}) g");
    }

    static WebForm Search(Dictionary<string, string> conditions) => Menu("返品").Post("clbtn検索", conditions);

    [Fact]
    public void ReturnsAreFoundSortedPagedAndDownloaded()
    {
        string u = U();
        Returns(u, 22);
        // Each tuple is a search field, a value and the expected count among the 22 returns. From
        // 2024/05/21 keeps returns 20 to 22 (dated 05/21 to 05/23), giving 3. To 2024/05/03 keeps
        // returns 1 and 2, giving 2.
        foreach (var (field, value, count) in new[] { ("cdl返品_返品理由$lst", "商品不良", "1"), ("cdl返品_ステータス$lst", "返品完了", "1"), ("txt返品_備考", $"B{u}13", "1"),
            ("mdx返品_返品日From", "2024/05/21", "3"), ("mdx返品_返品日To", "2024/05/03", "2"), ("txt注文荷届先_荷届先名", "D" + u, "22"), ("txt注文_出荷_出荷伝票_伝票番号", "V" + u, "22") })
        {
            Assert.Equal(count, Search(new() { ["txt注文_注文コード"] = "O" + u, [field] = value }).Text("lbl返品AllCount"));
        }
        // A requester name that matches nothing keeps the user on the search page with the no-data
        // message.
        var none = Search(new() { ["txt注文_注文コード"] = "O" + u, ["txt注文依頼主_依頼主名"] = "X" + u });
        Assert.True(none.Has("データがありません") && none.Url.EndsWith("返品Search.aspx"));
        var list = Search(new() { ["txt返品_備考"] = "B" + u });
        // The first page holds R{u}22 but not R{u}02, so the list starts from the highest return
        // code. Each row shows the order code, the recipient, the W value of 返品対象出荷 and the ship
        // date.
        Assert.True(list.Has($"R{u}22") && !list.Has($"R{u}02") && list.Has("O" + u) && list.Has("D" + u) && list.Has("W" + u + "22") && list.Has("2024/04/03"));
        // Sorting by the 返品名 header brings R{u}01 to the first page, and paging to 2 reaches
        // R{u}22.
        Assert.True(ItemTests.Click(list, "返品名").Has($"R{u}01") && !list.Has($"R{u}22"));
        Assert.True(ItemTests.Click(list, "2").Has($"R{u}22") && !list.Has($"R{u}01"));
        // The file has a line per returned product, in the list's order.
        var rows = list.Post("clbtnダウンロード").Html.Split("\r\n");
        // Splitting on CRLF must give 24 pieces for the 22 lines. The first data row starts with
        // the quoted order code and order date, and holds quantity 5 followed by 2024/05/02.
        Assert.True(rows.Length == 24 && rows[1].StartsWith($"\"O{u}\",\"2024/04/01\",") && rows[1].Contains($"{u}\",\"5\",\"2024/05/02\""));
        // Going back from the list restores the search form, shown by the note condition still in
        // its input.
        Assert.True(list.Get("Return/返品List.aspx").Post("clbtn戻る").Has($"value=\"B{u}\""));
    }

    [Fact]
    public void AReturnShowsItsOrderAndLines()
    {
        string u = U();
        Returns(u, 1);
        var page = ItemTests.Click(Search(new() { ["txt返品_備考"] = "B" + u }), $"R{u}01");
        // Order code, slip item name, requester, recipient and total 1080 all appear as input
        // values.
        foreach (var v in new[] { "O" + u, "H" + u, "I" + u, "D" + u, "1080" }) Assert.True(page.Has($"value=\"{v}\""), v);
        Assert.Equal("1", page.Text("lbl返品明細AllCount"));
        // The line shows G{u} from 汎用1, the product code and name, the shipped 5 and the returned
        // 1. It also shows 再販不可 where the stored row holds 不良品.
        Assert.True(page.Has($"<td>G{u}</td><td>返{u}</td><td>N{u}</td><td>5</td><td>1</td><td>再販不可</td>"));
        // A recipient picked from the customers shows the customer's name.
        Db.Exec($"INSERT INTO 得意先 (得意先ID, 得意先コード, 得意先名, 住所1, 電話番号) VALUES ('c{u}', 'C{u}', 'K{u}', '北区', '06'); UPDATE 注文荷届先 SET 得意先ID = 'c{u}' WHERE 注文ID = 'o{u}'");
        // Reloading the same URL picks up the customer link made after the first load.
        Assert.True(page.Get(page.Url).Has($"value=\"K{u}\""));
        Assert.True(page.Post("clbtn戻る").Has($"R{u}01"));
    }

    [Fact]
    public void AReturnWithoutIdShowsTheError()
    {
        // Opens the detail page with no return id in the query string.
        var page = WebForm.LogIn("admin", "admin").Get("Return/返品Modify.aspx");
        Assert.True(page.Has("返品IDが指定されていません。管理者に連絡してください。"));
    }

    /// <summary>Line n of order o{u}: course K{u}{course} (name C{u}{course}), product p{u}{n} (stock-managed or not), quantity and what is allocated of it.</summary>
    static void Line(string u, int n, int course, bool managed, int quantity, int allocated) => Db.Exec(
        $"INSERT INTO 商品 (商品ID, 商品コード, 商品名, 在庫管理) VALUES ('p{u}{n}', '返{u}{n}', 'N{u}{n}', '{(managed ? "する" : "しない")}');"
        + $" INSERT INTO 注文明細 (注文明細ID, 注文ID, 商品ID, 数量, 汎用2, 汎用3) VALUES ('d{u}{n}', 'o{u}', 'p{u}{n}', {quantity}, 'K{u}{course}', 'C{u}{course}');"
        + (managed ? $" INSERT INTO 在庫 (在庫ID, 商品ID, 数量, 注文数, 注残数) VALUES ('z{u}{n}', 'p{u}{n}', {allocated}, {quantity}, {quantity - allocated});"
            + $" INSERT INTO 注文明細在庫 VALUES ('y{u}{n}', 'd{u}{n}', 'z{u}{n}', {quantity}, {allocated})" : ""));

    /// <summary>Whether the .xls holds the text (8-bit when it is ASCII, else UTF-16).</summary>
    static bool XlsHas(byte[] xls, string text) => (text.All(c => c < 128) ? Encoding.Latin1 : Encoding.Unicode).GetBytes(text) is var b
        && Enumerable.Range(0, xls.Length - b.Length).Any(i => xls.AsSpan(i, b.Length).SequenceEqual(b));

    [Fact]
    public void UnshippedOrdersAreListedByCourseAndDownloaded()
    {
        string u = U();
        // Makes five orders, u0 to u4, each with two lines in course K{u}{i}1. The count of 3
        // leaves out u3 (出荷済) and u4 (キャンセル), and u1 is marked irregular.
        var orders = new[] { ("注文受付", "通常"), ("入庫待ち", "イレギュラー"), ("出荷保留", "通常"), ("出荷済", "通常"), ("キャンセル", "通常") };
        for (int i = 0; i < orders.Length; i++)
        {
            Order(u + i, orders[i].Item1, orders[i].Item2);
            // Two lines of one course make one row.
            Line(u + i, 1, 1, false, 1, 0);
            Line(u + i, 2, 1, false, 1, 0);
        }
        // Only u0 gets a file date and a delivery date, which its row must show in that order next
        // to code and recipient.
        Db.Exec($"INSERT INTO ファイル VALUES ('f{u}', '2024-03-15'); UPDATE 注文 SET ファイルID = 'f{u}', 配達指定日 = '2024-04-10' WHERE 注文ID = 'o{u}0'");
        // K{u} matches the course numbers of all five orders, K{u}01 to K{u}41, built from u+i
        // followed by course 1.
        var page = Menu("未発送").Post("clbtn検索", new() { ["txt講座番号"] = "K" + u });
        Assert.Equal("3", page.Text("lbl未発送AllCount"));
        Assert.True(page.Has("O" + u + 2) && !page.Has("O" + u + 3) && !page.Has("O" + u + 4) && page.Has("【イレギュラー出荷】") && page.Has("注文受付"));
        Assert.True(page.Has("<td>2024/03/15</td><td>O" + u + "0</td><td>D" + u + "0</td><td>2024/04/10</td>"));
        // C{u}21 is the course name only of order u2 (u+"2" then course "1"), so the count is 1.
        Assert.Equal("1", page.Post("clbtn検索", new() { ["txt講座番号"] = "", ["txt講座名"] = $"C{u}21" }).Text("lbl未発送AllCount"));
        var xls = page.Post("clbtn検索", new() { ["txt講座名"] = "C" + u }).Post("clbtnダウンロード").Bytes;
        Assert.True(xls.AsSpan(0, 4).SequenceEqual(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }));
        // XlsHas looks for ASCII text as single bytes and other text as UTF-16. Header texts, a
        // course, orders and recipients must be present, while the shipped order u3 must not.
        foreach (var text in new[] { "未発送検索", "講座番号", $"K{u}01", $"O{u}0", $"D{u}2", "【イレギュラー出荷】", "出荷保留" }) Assert.True(XlsHas(xls, text), text);
        Assert.False(XlsHas(xls, $"O{u}3"));
    }

    [Fact]
    public void AnUnshippedOrderShowsItsLinesStockAndShortage()
    {
        string u = U();
        Order(u, "入庫待ち");
        Line(u, 1, 1, true, 10, 7);
        Line(u, 2, 1, false, 4, 0);
        Line(u, 3, 1, true, 2, 2);
        var page = ItemTests.Click(Menu("未発送").Post("clbtn検索", new() { ["txt講座番号"] = "K" + u }), $"K{u}1");
        Assert.True(page.Text("lbl注文コード") == "O" + u && page.Text("lbl講座名") == $"C{u}1" && page.Text("lbl注文明細在庫AllCount") == "3");
        // The short line shows shortage 3 in bold red, then 注文数 10, 数量 7 and 注残数 3 from its 在庫
        // row.
        Assert.True(page.Has($"<td>返{u}1</td><td>N{u}1</td><td>10</td><td style=\"color:Red;font-weight:bold;\">3</td><td>10</td><td>7</td><td>3</td>"));
        // A line without stock management shows dashes in place of the stock figures.
        Assert.True(page.Has($"<td>返{u}2</td><td>N{u}2</td><td>4</td><td>-</td><td>-</td><td>-</td><td>-</td>"));
        Assert.True(page.Has($"<td>返{u}3</td><td>N{u}3</td><td>2</td><td>0</td>"));
        // The stock panel is visible after opening and gets display:none after btn閉じる.
        Assert.DoesNotContain("display:none", Regex.Match(page.Html, "<div id=\"[^\"]*pnl注文明細在庫\"[^>]*>").Value);
        Assert.Contains("display:none", Regex.Match(page.Post("btn閉じる").Html, "<div id=\"[^\"]*pnl注文明細在庫\"[^>]*>").Value);
    }
}
