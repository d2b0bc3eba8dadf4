/*
 * Tests the plain product pages. Registration gathers price, reorder point, keywords, a set
 * component and an image on sub-pages, and writes them all with the final 登録. Search, sort, paging
 * and download are checked on 22 bulk rows. Modify and delete act on the product together with its
 * child rows. Masters supplies a category, supplier, keywords and a component product p{u} for
 * each test, and Db.Exec results come joined by |.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class ItemTests
{
    // A 2x2 PNG image.
    const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR4nGP4z8AARAwQCgAf7gP9i18U1AAAAABJRU5ErkJggg==";

    static string U() => Guid.NewGuid().ToString("N")[..10];

    /// <summary>Clicks the menu, grid or pager link whose text is given.</summary>
    internal static WebForm Click(WebForm page, string text) => page.Click(text);

    static WebForm SearchPage() => Click(WebForm.LogIn("admin", "admin"), "商品");

    /// <summary>The test's category, supplier, two keywords and a product to take as set component.</summary>
    static void Masters(string u) => Db.Exec($"INSERT INTO カテゴリ VALUES ('c{u}', 'C{u}', 1); INSERT INTO 仕入先 (仕入先ID, 仕入先コード, 仕入先名) VALUES ('s{u}', 's{u}', 'S{u}');"
        + $"INSERT INTO 商品キーワード VALUES ('k1{u}', 'K1{u}', 1), ('k2{u}', 'K2{u}', 2); INSERT INTO 商品 (商品ID, 商品コード, 商品名, JANコード, 表示) VALUES ('p{u}', 'P{u}', 'P{u}', 'JP{u}', '1')");

    static Dictionary<string, string> Form(string u) => new()
    {
        ["txt商品_商品コード"] = "R" + u, ["txt商品_商品名"] = "N" + u, ["txt商品_JANコード"] = "J" + u, ["ddl商品_カテゴリID"] = "c" + u, ["ddl商品_仕入先ID"] = "s" + u,
    };

    /// <summary>
    /// Masters must come first so that the category and supplier chosen by Form exist.
    /// </summary>
    static WebForm NewProduct(string u)
    {
        Masters(u);
        return SearchPage().Post("clbtn登録");
    }

    static WebForm Search(Dictionary<string, string> conditions) => SearchPage().Post("clbtn検索", conditions);

    [Fact]
    public void ProductIsRegisteredWithPriceReorderPointKeywordsSetAndImage()
    {
        string u = U();
        var page = NewProduct(u);
        // A postback with no button switches on the price, reorder and set sections, so their
        // fields and buttons can be posted.
        page.Post(changes: new() { ["crl商品_単価管理$lst"] = "する", ["crl商品_発注点管理$lst"] = "する", ["crl商品_セット管理$lst"] = "する" });
        var form = Form(u);
        // All six number fields get 10, which is read back below as 仕入単価 and 発注ロット.
        foreach (var f in new[] { "商品単価_仕入単価", "商品単価_販売単価", "商品単価_消費税", "商品発注点_発注点", "商品発注点_発注数", "商品発注点_発注ロット" }) form["txt" + f] = "10";
        // 連続登録 saves k1 and keeps the keyword sub-page open for another keyword.
        page.Post("clbtn関連商品キーワード登録", form).Post("clbtn連続登録", new() { ["ddl関連商品キーワード_商品キーワードID"] = "k1" + u });
        page.Post("clbtn登録", new() { ["ddl関連商品キーワード_商品キーワードID"] = "k1" + u });
        // The same keyword twice for one product is refused.
        Assert.True(page.Has("既に登録されている商品キーワードです。"));
        page.Post("clbtn登録", new() { ["ddl関連商品キーワード_商品キーワードID"] = "k2" + u });
        page.Post("clbtn商品セット登録").Post("clbtn登録", new() { ["ddl商品セット_構成商品ID"] = "p" + u, ["txt商品セット_数量"] = "2" });
        // The browser's script puts the chosen image file into the input as base64.
        page.Post("clbtn商品画像登録").Post("clbtn登録", new() { ["txt商品画像_ファイル大名"] = "a.png", ["imgafile商品画像_ファイル大"] = Png });
        Assert.True(page.Has("K2" + u) && page.Has("a.png"));
        // Keywords stay with the form until the final 登録, so none is in the table yet.
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 関連商品キーワード WHERE 商品キーワードID = 'k1{u}'"));
        page.Post("clbtn登録");
        Assert.True(page.Has("登録しました。"));
        Assert.True(Search(new() { ["txt商品_商品コード"] = "R" + u }).Has("R" + u));
        // The expected values are price 10, lot 10, 2 keywords (k1 and k2), set quantity 2 and the
        // image's byte length. The inner joins also require the price and reorder rows to exist.
        Assert.Equal("10|10|2|2|" + Convert.FromBase64String(Png).Length, Db.Exec("SELECT concat_ws('|', 仕入単価, 発注ロット, (SELECT count(*) FROM 関連商品キーワード k WHERE k.商品ID = p.商品ID),"
            + " (SELECT 数量 FROM 商品セット s WHERE s.商品ID = p.商品ID), (SELECT octet_length(ファイル大) FROM 商品画像 i WHERE i.商品ID = p.商品ID))"
            + $" FROM 商品 p JOIN 商品単価 USING (商品ID) JOIN 商品発注点 USING (商品ID) WHERE JANコード = 'J{u}'"));
    }

    [Fact]
    public void EmptyNameAndDuplicateJanAreRefusedButAnEmptyJanIsNone()
    {
        string u = U();
        var page = NewProduct(u);
        var form = Form(u);
        form["txt商品_商品名"] = "";
        Assert.True(page.Post("clbtn登録", form).Has("エラーがあります"));
        form = Form(u);
        // JP{u} is the JAN of p{u}, inserted by Masters.
        form["txt商品_JANコード"] = "JP" + u;
        Assert.True(page.Post("clbtn登録", form).Has("入力されたJANコードは既に登録されています。"));
        Assert.EndsWith("/商品Register.aspx", page.Url);
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 商品 WHERE 商品コード = 'R{u}'"));
        // An empty JAN is not a duplicate of anything, so the same form is now saved.
        form["txt商品_JANコード"] = "";
        Assert.True(page.Post("clbtn登録", form).Has("登録しました。"));
    }

    [Fact]
    public void ProductsAreFoundSortedPagedAndDownloaded()
    {
        string u = U();
        Masters(u);
        // g = 1..22 gives codes X{u}01 to X{u}22 and names N{u}29 down to N{u}8. Only g = 1 has
        // the category, only g = 2 has the supplier, and g = 3 is hidden with 表示 0.
        Db.Exec("INSERT INTO 商品 (商品ID, 商品コード, 商品名, 商品名カナ, 型番, JANコード, カテゴリID, 仕入先ID, 表示)"
            + $" SELECT 'x{u}' || g, 'X{u}' || lpad(g::text, 2, '0'), 'N{u}' || (30 - g), 'K{u}' || g, 'M{u}' || g, 'J{u}' || g,"
            + $" CASE g WHEN 1 THEN 'c{u}' END, CASE g WHEN 2 THEN 's{u}' END, CASE g WHEN 3 THEN '0' ELSE '1' END FROM generate_series(1, 22) g");
        // Each condition alone picks one row, while the 表示 check box counts all 22, the hidden row
        // included.
        foreach (var (field, value, count) in new[] { ("txt商品_商品名", "N" + u + "29", "1"), ("txt商品_商品名カナ", "K" + u + "22", "1"), ("txt商品_型番", "M" + u + "22", "1"),
            ("txt商品_JANコード", "J" + u + "22", "1"), ("ddl商品_カテゴリID", "c" + u, "1"), ("ddl商品_仕入先ID", "s" + u, "1"), ("chk商品_表示", "on", "22") })
        {
            Assert.Equal(count, Search(new() { ["txt商品_商品コード"] = "X" + u, [field] = value }).Text("lbl商品AllCount"));
        }
        var list = Search(new() { ["txt商品_商品コード"] = "X" + u });
        // Without the box 21 rows match, since g = 3 is excluded, and the first page ends before
        // X{u}22.
        Assert.True(list.Text("lbl商品AllCount") == "21" && list.Has($"X{u}01") && !list.Has($"X{u}22"));
        // Names sort as text, so N{u}10 comes first and N{u}8 and N{u}9 come last. Click updates
        // list in place, and the trailing < matches the cell's end.
        Assert.True(Click(list, "商品名").Has($"N{u}10") && !list.Has($"N{u}9<"));
        // A second click reverses the order, putting 9 first and 10 last, which pushes 10 to page
        // 2.
        Assert.True(Click(list, "商品名").Has($"N{u}9<") && !list.Has($"N{u}10"));
        Assert.True(Click(list, "2").Has($"N{u}10") && !list.Has($"N{u}9<"));
        var file = list.Post("clbtnダウンロード");
        // The download holds every matching row across both pages. It leaves out the hidden X{u}03
        // and p{u}, whose code lies outside the search.
        Assert.True(file.Has($"X{u}01") && file.Has($"X{u}22") && !file.Has($"X{u}03") && !file.Has($"P{u}"));
    }

    [Fact]
    public void ProductIsModifiedWithItsKeywordsSetAndImageAndDeletedWithThem()
    {
        string u = U();
        Masters(u);
        Db.Exec("INSERT INTO 商品 (商品ID, 商品コード, 商品名, JANコード, カテゴリID, 仕入先ID, 入数, 出荷単位数, 在庫管理, セット管理, 表示)"
            + $" VALUES ('m{u}', 'M{u}', 'N{u}', 'JM{u}', 'c{u}', 's{u}', 1, 1, 'する', 'する', '1'); INSERT INTO 関連商品キーワード VALUES ('m{u}', 'k1{u}');"
            + $" INSERT INTO 商品セット VALUES ('m{u}', 'p{u}', 1); INSERT INTO 商品画像 VALUES ('i{u}', 'm{u}', 'I{u}', decode('{Png}', 'base64'), '1')");
        var page = Click(Search(new() { ["txt商品_商品コード"] = "M" + u }), "M" + u);
        // リセット discards the typed name and shows the stored N{u} again.
        Assert.True(page.Post("clbtnリセット", new() { ["txt商品_商品名"] = "Z" + u }).Has($"value=\"N{u}\""));
        page.Post("clbtn関連商品キーワード登録").Post("clbtn登録", new() { ["ddl関連商品キーワード_商品キーワードID"] = "k2" + u });
        Click(page, "K1" + u).Post("clbtn削除");
        Click(page, "p" + u).Post("clbtn修正", new() { ["txt商品セット_数量"] = "5" });
        Assert.True(Click(page, "I" + u).Has(Png));
        page.Post("clbtn修正", new() { ["txt商品画像_ファイル大名"] = "J" + u });
        // Sub-page changes are held until the product's 修正, so the table still has k1.
        Assert.Equal("k1" + u, Db.Exec($"SELECT 商品キーワードID FROM 関連商品キーワード WHERE 商品ID = 'm{u}'"));
        Assert.True(page.Post("clbtn修正", new() { ["txt商品_商品名"] = "N2" + u }).Has("修正しました。"));
        Assert.Equal($"N2{u}|k2{u}|5|J{u}|" + Convert.FromBase64String(Png).Length, Db.Exec("SELECT concat_ws('|', 商品名, 商品キーワードID, 数量, ファイル大名, octet_length(ファイル大))"
            + $" FROM 商品 JOIN 関連商品キーワード USING (商品ID) JOIN 商品セット USING (商品ID) JOIN 商品画像 USING (商品ID) WHERE 商品ID = 'm{u}'"));
        // Deleting here removes the product row together with its keyword, set and image rows.
        Assert.True(Click(page, "M" + u).Post("clbtn削除").Has("削除しました。"));
        Assert.Equal("0|0|0|0", Db.Exec($"SELECT concat_ws('|', (SELECT count(*) FROM 商品 WHERE 商品ID = 'm{u}'), (SELECT count(*) FROM 関連商品キーワード WHERE 商品ID = 'm{u}'),"
            + $" (SELECT count(*) FROM 商品セット WHERE 商品ID = 'm{u}'), (SELECT count(*) FROM 商品画像 WHERE 商品ID = 'm{u}'))"));
    }
}
