/*
 * Tests the carrier pages, where an admin marks which carriers and slip types the customer uses.
 * Each test makes its own carrier with NewCarrier and opens it with Open. Row reaches a slip type,
 * and the test checks the rendered list and the usage tables. Post changes the page object in
 * place, so one variable follows every navigation.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class ForwarderTests
{
    /// <summary>A carrier of its own with a slip type that has time slots (…-1) and one that has none (…-2).</summary>
    private static string NewCarrier(string usage = "")
    {
        // Ten hex characters of a new GUID make the id unique per call. Every child id starts with
        // it, so the LIKE '{id}%' checks see only this carrier's rows.
        string id = "f" + Guid.NewGuid().ToString("N")[..10];
        // usage is extra SQL run in the same batch after the masters, so it can refer to the ids
        // just inserted.
        Db.Exec($"INSERT INTO 運送事業者 VALUES ('{id}', '{id}便', NULL, 99);"
            + $"INSERT INTO 伝票種別 VALUES ('{id}-1', '{id}', '通常', NULL, '可', 1), ('{id}-2', '{id}', '小型', NULL, '不可', 2);"
            + $"INSERT INTO 配達指定時間帯 VALUES ('{id}-a', '{id}-1', '午前中', 1), ('{id}-b', '{id}-1', '夜間', 2);" + usage);
        return id;
    }

    /// <summary>Clicks the grid button whose text is the value.</summary>
    private static WebForm Row(WebForm page, string value, Dictionary<string, string> changes = null)
        => page.Post(Regex.Match(page.Html, $"name=\"([^\"]*)\" value=\"{value}\"").Groups[1].Value, changes);

    private static WebForm Open(string id) => Row(WebForm.LogIn("admin", "admin").Get("Forwarder/運送事業者List.aspx"), id);

    [Fact]
    public void ListShowsEveryCarrierWithThisCustomersUsage()
    {
        var page = WebForm.LogIn("admin", "admin").Get("Forwarder/運送事業者List.aspx");
        Assert.Equal(Db.Exec("SELECT COUNT(*) FROM 運送事業者"), page.Text("lbl運送事業者AllCount"));
        // Relies on existing rows: ヤマト運輸 is used under its own name with order 1, and 佐川急便 is not
        // used.
        Assert.Matches("ヤマト運輸</td><td>表示する</td><td>ヤマト運輸</td><td>1<", page.Html);
        Assert.Matches("佐川急便</td><td>表示しない</td><td>", page.Html);
    }

    [Fact]
    public void CarrierMarkedUsedWithItsChosenSlipTypes()
    {
        string id = NewCarrier();
        var page = Open(id);
        // A postback with no button flips the carrier to used, and the page then prefills the
        // customer's name with the carrier's own name, id + 便.
        page.Post(null, new() { ["crl利用運送事業者_表示$lst"] = "1" });
        Assert.Equal(id + "便", page.Fields().First(f => f.Key.EndsWith("txt利用運送事業者_顧客運送事業者名")).Value);
        // A carrier switched to used is not saved until one of its slip types is shown.
        Assert.True(page.Post("clbtn修正", new() { ["txt利用運送事業者_表示順"] = "7" }).Has("エラーがあります"));
        // The name and order ride along with the slip-type click and survive the round trip, as
        // the list check below shows with マイ便 and 7.
        Row(page, id + "-1", new() { ["txt利用運送事業者_顧客運送事業者名"] = "マイ便", ["txt利用運送事業者_表示順"] = "7" });
        Assert.EndsWith("/伝票種別Modify.aspx", page.Url);
        Assert.True(page.Has("午前中") && page.Has("夜間"));
        page.Post(null, new() { ["crbl利用伝票種別_表示$lst"] = "1" });
        page.Post("clbtn修正", new() { ["txt利用伝票種別_表示順"] = "1" });
        Assert.EndsWith("/運送事業者Modify.aspx", page.Url);
        Row(page, id + "-2");
        // Slip type -2 was inserted with '不可', so its page shows this message instead of time
        // slots.
        Assert.Contains("この伝票種別は配達指定時間帯を指定できません。", page.Text("lbl配達指定時間帯_メッセージ"));
        page.Post("clbtn戻る").Post("clbtn修正");
        Assert.EndsWith("/運送事業者List.aspx", page.Url);
        Assert.Matches($"{id}便</td><td>表示する</td><td>マイ便</td><td>7<", page.Html);
        // Only -1 was marked used, and its customer name defaults to the slip type's name 通常;
        // Db.Exec joins the columns with |.
        Assert.Equal($"{id}-1|通常", Db.Exec($"SELECT 伝票種別ID, 顧客伝票種別名 FROM 利用伝票種別 WHERE 伝票種別ID LIKE '{id}%'"));
    }

    [Fact]
    public void CarrierMarkedUnused()
    {
        string id = NewCarrier();
        Db.Exec($"INSERT INTO 利用運送事業者 VALUES ('{id}', '1', 'X', 1); INSERT INTO 利用伝票種別 VALUES ('{id}-1', '1', 'Y', 1);");
        var page = Open(id);
        page.Post(null, new() { ["crl利用運送事業者_表示$lst"] = "0" });
        page.Post("clbtn修正");
        Assert.Matches($"{id}便</td><td>表示しない</td>", page.Html);
        // Marking the carrier unused also removes its slip-type usage rows.
        Assert.Equal("0", Db.Exec($"SELECT COUNT(*) FROM 利用伝票種別 WHERE 伝票種別ID LIKE '{id}%'"));
    }
}
