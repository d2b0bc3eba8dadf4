/*
 * Tests the expected receipt pages for search, registration, modification and cancellation.
 * Masters seeds a category, a supplier and three stock-managed products straight into the
 * database, and Receipt seeds headers with one line each. The tests then drive the pages and read
 * the results back with Lines or direct queries. Every code and ID carries a fresh ten-character
 * suffix, so searches by it see only the test's own rows. Line edits reach the database only once
 * the header form's register or modify button is posted.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class DueInTests
{
    static string U() => Guid.NewGuid().ToString("N")[..10];

    static WebForm Click(WebForm page, string text) => page.Click(text);

    /// <summary>The test's category, supplier, two stock-managed products of that supplier and one of none.</summary>
    static void Masters(string u) => Db.Exec($"INSERT INTO カテゴリ VALUES ('c{u}', 'C{u}', 1); INSERT INTO 仕入先 (仕入先ID, 仕入先コード, 仕入先名) VALUES ('s{u}', 's{u}', 'S{u}');"
        + $"INSERT INTO 商品 (商品ID, 商品コード, 商品名, JANコード, カテゴリID, 仕入先ID, 在庫管理, 表示) VALUES"
        + $" ('p1{u}', 'P1{u}', 'N1{u}', 'J1{u}', 'c{u}', 's{u}', 'する', '1'), ('p2{u}', 'P2{u}', 'N2{u}', 'J2{u}', NULL, 's{u}', 'する', '1'),"
        + $" ('p3{u}', 'P3{u}', 'N3{u}', 'J3{u}', NULL, NULL, 'する', '1')");

    /// <summary>A receipt as the warehouse side would hold it, with one line of product p1 (p2 when product is 2).</summary>
    static void Receipt(string u, string code, string day, string status = "未入庫", int product = 1) =>
        Db.Exec($"INSERT INTO 入庫予定 (入庫予定ID, 入庫予定コード, 仕入先ID, 予定日, ステータス) VALUES ('{code}', '{code}', 's{u}', '{day}', '{status}');"
            + $"INSERT INTO 入庫予定明細 (入庫予定明細ID, 入庫予定ID, 商品ID, 予定数量, ステータス) VALUES ('{code}', '{code}', 'p{product}{u}', 5, '未入庫')");

    /// <summary>The receipt's lines as product:quantity:status, by product code.</summary>
    static string Lines(string code) => Db.Exec("SELECT string_agg(p.商品コード || ':' || m.予定数量 || ':' || m.ステータス, ',' ORDER BY p.商品コード)"
        + $" FROM 入庫予定明細 m JOIN 商品 p USING (商品ID) JOIN 入庫予定 h USING (入庫予定ID) WHERE h.入庫予定コード = '{code}'");

    /// <summary>
    /// Finds the select or input with an attribute ending in the id and followed by a quote, and
    /// reports whether that tag mentions disabled in any letter case.
    /// </summary>
    static bool Locked(WebForm page, string id) => Regex.Match(page.Html, $"<(select|input)[^>]*{id}\"[^>]*>").Value.ToLower().Contains("disabled");

    static WebForm SearchPage() => Click(WebForm.LogIn("admin", "admin"), "入庫予定");

    static WebForm Search(Dictionary<string, string> conditions) => SearchPage().Post("clbtn検索", conditions);

    /// <summary>
    /// Searches by the code, then clicks the link bearing that code to reach the receipt's modify
    /// page.
    /// </summary>
    static WebForm Open(string code) => Click(Search(new() { ["txt入庫予定_入庫予定コード"] = code }), code);

    [Fact]
    public void ReceiptsAreFoundSortedPagedAndTheSearchIsKept()
    {
        string u = U();
        Masters(u);
        // Twenty-one receipts dated 2030-01-10 to 2030-01-30 with product p1, plus one cancelled
        // receipt with p2, make the 22 hits expected below.
        for (int i = 10; i < 31; i++) Receipt(u, $"{u}{i}", $"2030-01-{i}");
        Receipt(u, $"{u}99", "2030-02-01", "キャンセル", 2);

        var list = Search(new() { ["txt入庫予定_入庫予定コード"] = u });
        Assert.Contains("/DueIn/入庫予定List.aspx", list.Url);
        Assert.Equal("22", list.Text("lbl入庫予定AllCount"));
        // By default u99 is on the first page and u10 is not; the trailing < keeps the match to a
        // cell whose text ends with the code.
        Assert.True(list.Has($"{u}99") && list.Has("2030/02/01") && list.Has("S" + u) && !list.Has($"{u}10<"));
        // The later checks read list again after Click, so each one sees the page as it is after
        // the previous click. Sorting by code brings u10 forward, and page 2 then holds u99.
        Assert.True(Click(list, "入庫予定コード").Has($"{u}10<") && !list.Has($"{u}99"));
        Assert.True(Click(list, "2").Has($"{u}99") && !list.Has($"{u}10<"));
        var back = list.Post("clbtn戻る");
        Assert.EndsWith("/DueIn/入庫予定Search.aspx", back.Url);
        Assert.Equal(u, back.Fields().First(f => f.Key.EndsWith("txt入庫予定_入庫予定コード")).Value);

        // Only the cancelled receipt matches supplier, status and product P2 together.
        Assert.Equal("1", Search(new() { ["ddl入庫予定_仕入先ID"] = "s" + u, ["cddl入庫予定_ステータス$lst"] = "キャンセル", ["txt入庫予定_入庫予定明細_商品_商品コード"] = "P2" + u }).Text("lbl入庫予定AllCount"));
        // Only p1 has the category, and the dates 12 to 14 leave three receipts.
        Assert.Equal("3", Search(new() { ["ddl入庫予定_入庫予定明細_商品_カテゴリID"] = "c" + u, ["mdx入庫予定_予定日From"] = "2030/01/12", ["mdx入庫予定_予定日To"] = "2030/01/14" }).Text("lbl入庫予定AllCount"));
        // p1's name and JAN match the 21 receipts of p1 but not the one with p2.
        Assert.Equal("21", Search(new() { ["txt入庫予定_入庫予定明細_商品_商品名"] = "N1" + u, ["txt入庫予定_入庫予定明細_商品_JANコード"] = "J1" + u }).Text("lbl入庫予定AllCount"));
        var none = Search(new() { ["txt入庫予定_入庫予定コード"] = u + "x" });
        Assert.EndsWith("/DueIn/入庫予定Search.aspx", none.Url);
        Assert.True(none.Has("データがありません"));
    }

    [Fact]
    public void ReceiptIsRegisteredWithTwoLines()
    {
        string u = U();
        Masters(u);
        var page = SearchPage().Post("clbtn登録").Post("clbtn入庫予定明細登録", new() { ["txt入庫予定_入庫予定コード"] = u, ["ddl入庫予定_仕入先ID"] = "s" + u, ["mdx入庫予定_予定日"] = "2030/05/01" });
        Assert.Contains("前画面の登録ボタンを押すまでは", page.Text("lblMessage"));
        Assert.Equal("S" + u, page.Text("lbl仕入先"));
        // P3 differs from P2 only in having no supplier, and it is refused with the
        // unknown-product message.
        Assert.True(page.Post("clbtn登録", new() { ["txt商品コード"] = "P3" + u, ["txt入庫予定明細_予定数量"] = "1" }).Has("存在しない商品です。"));
        // Continuous registration keeps the line page open and clears the quantity box for the
        // next line.
        page.Post("clbtn連続登録", new() { ["txt商品コード"] = "P1" + u, ["txt入庫予定明細_予定数量"] = "3" });
        Assert.Equal("", page.Fields().First(f => f.Key.EndsWith("txt入庫予定明細_予定数量")).Value);
        Assert.True(page.Post("clbtn登録", new() { ["txt商品コード"] = "P1" + u, ["txt入庫予定明細_予定数量"] = "4" }).Has("入庫予定には同一商品を登録することはできません。"));
        page.Post("clbtn登録", new() { ["txt商品コード"] = "P2" + u, ["txt入庫予定明細_予定数量"] = "9" });
        // Once a line exists, the supplier can no longer be changed.
        Assert.True(Locked(page, "ddl入庫予定_仕入先ID"));
        page = Click(page, "P2" + u);
        // A line not yet stored keeps its product code editable, unlike the stored line in the
        // next test.
        Assert.False(Locked(page, "txt商品コード"));
        page = page.Post("clbtnキャンセル");
        // Cancelling the unsaved P2 line removes it, leaving only P1.
        Assert.Equal("1", page.Text("lbl入庫予定明細AllCount"));
        page = page.Post("clbtn入庫予定明細登録").Post("clbtn登録", new() { ["txt商品コード"] = "P2" + u, ["txt入庫予定明細_予定数量"] = "4" });
        Assert.Equal("2", page.Text("lbl入庫予定明細AllCount"));
        // The header code typed before the first line is still there on returning from the lines.
        Assert.Equal(u, page.Fields().First(f => f.Key.EndsWith("txt入庫予定_入庫予定コード")).Value);

        var list = page.Post("clbtn登録");
        Assert.True(list.Has("登録しました。") && list.Has(u));
        Assert.Equal("2030-05-01|未入庫", Db.Exec($"SELECT concat_ws('|', 予定日, ステータス) FROM 入庫予定 WHERE 入庫予定コード = '{u}'"));
        Assert.Equal($"P1{u}:3:未入庫,P2{u}:4:未入庫", Lines(u));
    }

    [Fact]
    public void LinesAreModifiedAddedAndCancelled()
    {
        string u = U();
        Masters(u);
        Receipt(u, u, "2030-06-01");
        var page = Click(Open(u), "P1" + u);
        Assert.EndsWith("/DueIn/入庫予定明細Modify.aspx", page.Url);
        Assert.True(Locked(page, "txt商品コード"));
        // Changing a stored line's quantity and adding a line only change the page until the
        // header's modify button is posted below.
        page = page.Post("clbtn修正", new() { ["txt入庫予定明細_予定数量"] = "7" });
        page = page.Post("clbtn入庫予定明細登録").Post("clbtn登録", new() { ["txt商品コード"] = "P2" + u, ["txt入庫予定明細_予定数量"] = "2" });
        page = Click(page, "P1" + u).Post("clbtnキャンセル");
        Assert.Matches($"(?s)>P1{u}<.*?<td>キャンセル</td>", page.Html);
        Assert.True(page.Post("clbtn修正").Has("修正しました。"));
        Assert.Equal($"P1{u}:7:キャンセル,P2{u}:2:未入庫", Lines(u));
    }

    [Fact]
    public void ReceiptIsModifiedThenCancelled()
    {
        string u = U();
        Masters(u);
        Receipt(u, u, "2030-03-01");
        var page = Open(u);
        Assert.EndsWith("/DueIn/入庫予定Modify.aspx", page.Url);
        Assert.True(Locked(page, "ddl入庫予定_仕入先ID"));
        var list = page.Post("clbtn修正", new() { ["txt入庫予定_入庫予定コード"] = u + "m", ["mdx入庫予定_予定日"] = "2030/03/05", ["txa入庫予定_備考"] = "memo" });
        Assert.True(list.Has("修正しました。"));
        // Looked up by the unchanged ID: the code is changed, the date and note are stored, the
        // status is still 未入庫 and the one line is kept.
        Assert.Equal($"{u}m|2030-03-05|memo|未入庫|1", Db.Exec($"SELECT concat_ws('|', 入庫予定コード, 予定日, 備考, ステータス, (SELECT count(*) FROM 入庫予定明細 m WHERE m.入庫予定ID = h.入庫予定ID)) FROM 入庫予定 h WHERE 入庫予定ID = '{u}'"));

        list = Open(u + "m").Post("clbtnキャンセル");
        Assert.True(list.Has("キャンセルしました。"));
        Assert.Equal("キャンセル", Db.Exec($"SELECT ステータス FROM 入庫予定 WHERE 入庫予定ID = '{u}'"));
    }

    [Fact]
    public void StatusDecidesWhatTheModifyPageOffers()
    {
        string u = U();
        Masters(u);
        Receipt(u, u, "2030-04-01");
        // Each status is paired with the button captions its modify page should show, in the order
        // of the names checked below; the last two statuses show none.
        foreach (var (status, buttons) in new[] { ("未入庫", "明細登録 修正 リセット キャンセル"), ("一部入庫", "リセット"), ("全部入庫", "リセット"), ("在庫計上済", ""), ("キャンセル", "") })
        {
            Db.Exec($"UPDATE 入庫予定 SET ステータス = '{status}' WHERE 入庫予定ID = '{u}'");
            var page = Open(u);
            // A button counts as shown when its name ends a name attribute, and its caption is
            // read from that tag's value attribute.
            var shown = new[] { "clbtn入庫予定明細登録", "clbtn修正", "clbtnリセット", "clbtnキャンセル" }.Where(b => page.Html.Contains(b + "\""))
                .Select(b => Regex.Match(page.Html, $"name=\"[^\"]*{b}\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal(buttons, string.Join(" ", shown));
            Assert.Equal(status != "未入庫", page.Has("このステータスの入庫予定は修正できません。"));
        }
        // The header goes back to 未入庫 but its line is partly received, which checks that the line
        // page refuses changes by the line's own status.
        Db.Exec($"UPDATE 入庫予定 SET ステータス = '未入庫' WHERE 入庫予定ID = '{u}'; UPDATE 入庫予定明細 SET ステータス = '一部入庫' WHERE 入庫予定ID = '{u}'");
        var line = Click(Open(u), "P1" + u);
        Assert.True(line.Has("このステータスの明細は修正できません。") && !line.Has("clbtn修正"));
    }

    [Fact]
    public void ReceiptWithoutLinesIsRefused()
    {
        string u = U();
        Masters(u);
        var page = SearchPage().Post("clbtn登録");
        Assert.EndsWith("/DueIn/入庫予定Register.aspx", page.Url);
        page.Post("clbtn登録", new() { ["txt入庫予定_入庫予定コード"] = u, ["ddl入庫予定_仕入先ID"] = "s" + u });
        Assert.True(page.Has("エラーがあります") && page.Has("入庫予定明細を登録してください。"));
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 入庫予定 WHERE 入庫予定コード = '{u}'"));
    }
}
