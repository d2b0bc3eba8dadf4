/*
 * Tests the archive product pages, which save a product together with its 商品JASC row. Registration
 * collects a keyword, a set component and an image on sub-pages and writes them all with the final
 * 登録. Later tests search, sort, page, modify and hide products, and check what customer users may
 * do. A static constructor seeds shared g8 masters once. Products bulk-inserts 21 rows whose
 * subtitles all contain one id, so a subtitle search finds exactly those rows. Db.Exec returns
 * columns joined by |.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

/// <summary>Archive-media products (src/ItemGarsavo), the 商品JASC variant of the product pages.</summary>
public class ItemGarsavoTests
{
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// Runs once before the class is first used. ON CONFLICT DO NOTHING lets the g8 supplier,
    /// component product, category and two keywords remain from earlier runs without failing the
    /// insert.
    /// </summary>
    static ItemGarsavoTests()
    {
        Db.Exec("INSERT INTO 仕入先 (仕入先ID, 仕入先コード, 仕入先名) VALUES ('g8', 'g8', 'g8仕入先') ON CONFLICT DO NOTHING;"
            + "INSERT INTO 商品 (商品ID, 商品コード, 商品名) VALUES ('g8', 'g8', 'g8構成') ON CONFLICT DO NOTHING;"
            + "INSERT INTO カテゴリ (カテゴリID, カテゴリ名, 表示順) VALUES ('g8', 'g8カテゴリ', 800) ON CONFLICT DO NOTHING;"
            + "INSERT INTO 商品キーワード (商品キーワードID, 商品キーワード名, 表示順) VALUES ('g8a', 'g8アーカイブ', 800), ('g8b', 'g8フィルム', 801) ON CONFLICT DO NOTHING");
    }

    static WebForm Click(WebForm page, string text) => page.Click(text);

    /// <summary>
    /// The user name doubles as the password, so admin, customer or a newly inserted user can
    /// search with it.
    /// </summary>
    static WebForm Search(string user, Dictionary<string, string> fields) =>
        Click(WebForm.LogIn(user, user), "アーカイブ商品").Post("clbtn検索", fields);

    static Dictionary<string, string> Form(string id) => new()
    {
        ["txt商品_商品コード"] = id, ["txt商品_商品名"] = "名" + id, ["txt商品_商品JASC_副題名"] = "副" + id, ["txt商品_JANコード"] = id,
        ["ddl商品_仕入先ID"] = "g8", ["ddl商品_カテゴリID"] = "g8", ["txt商品_商品JASC_メディア"] = "VHS", ["mdx商品_商品JASC_制作日日付型"] = "2001/02/03",
    };

    // A 2x2 PNG image, as the browser's script puts the chosen file into the input (base64).
    const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR4nGP4z8AARAwQCgAf7gP9i18U1AAAAABJRU5ErkJggg==";

    /// <summary>Registers a product through the search page's 登録, with a keyword, a set component and an image.</summary>
    static WebForm Register(string id)
    {
        var page = Click(WebForm.LogIn("admin", "admin"), "アーカイブ商品").Post("clbtn登録");
        // The main fields are posted with the keyword button so they are kept while the sub-page
        // is open. Post updates page in place, so after the sub-page's 登録, page is back on the
        // product form.
        page.Post("clbtn関連商品キーワード登録", Form(id)).Post("clbtn登録", new() { ["ddl関連商品キーワード_商品キーワードID"] = "g8a" });
        // A postback with no button turns set management on before the set button is used.
        page.Post(changes: new() { ["crl商品_セット管理$lst"] = "する" }).Post("clbtn商品セット登録").Post("clbtn登録", new() { ["ddl商品セット_構成商品ID"] = "g8", ["txt商品セット_数量"] = "2" });
        page.Post("clbtn商品画像登録").Post("clbtn登録", new() { ["txt商品画像_ファイル大名"] = "front.png", ["imgafile商品画像_ファイル大"] = Png });
        // Proves that the main fields survived three sub-page trips.
        Assert.Equal("副" + id, page.Fields().First(f => f.Key.EndsWith("txt商品_商品JASC_副題名")).Value);
        // Only this 登録 saves the product with everything gathered above.
        return page.Post("clbtn登録");
    }

    static string Row(string id, string columns) =>
        Db.Exec($"SELECT {columns} FROM 商品 LEFT JOIN 商品JASC j USING (商品ID) WHERE 商品コード = '{id}'");

    [Fact]
    public void ProductIsRegisteredWithItsJascDataKeywordSetAndImage()
    {
        string id = "g" + Uid();
        var page = Register(id);
        Assert.True(page.Has("登録しました。"));
        // 制作日 is stored as midnight of the entered day, and 登録日 is set to today.
        Assert.Equal($"名{id}|副{id}|VHS|2001-02-03 00:00:00|{DateTime.Today:yyyy-MM-dd}", Row(id, "商品名, 副題名, メディア, 制作日日付型, 登録日::date"));
        // ファイル大名 || octet_length gives the name immediately followed by the stored byte count,
        // which is compared with the decoded length of Png.
        Assert.Equal("g8a|2|front.png" + Convert.FromBase64String(Png).Length, Row(id, "(SELECT 商品キーワードID FROM 関連商品キーワード k WHERE k.商品ID = 商品.商品ID), "
            + "(SELECT 数量 FROM 商品セット s WHERE s.商品ID = 商品.商品ID), (SELECT ファイル大名 || octet_length(ファイル大) FROM 商品画像 i WHERE i.商品ID = 商品.商品ID)"));
    }

    [Fact]
    public void ProductIsModifiedWithKeywordAndImageEdits()
    {
        string id = "g" + Uid();
        Register(id);
        // Backdating 登録日 lets the last check prove that modifying leaves it unchanged.
        Db.Exec($"UPDATE 商品JASC SET 登録日 = '2001-01-01' WHERE 副題名 = '副{id}'");
        // The subtitle condition finds 副{id} from a part of it, the id.
        var page = Click(Search("admin", new() { ["txt商品JASC_副題名"] = id }), id);
        Assert.Equal("副" + id, page.Fields().First(f => f.Key.EndsWith("txt商品_商品JASC_副題名")).Value);
        Click(page, "g8アーカイブ").Post("clbtn修正", new() { ["ddl関連商品キーワード_商品キーワードID"] = "g8b" });
        Assert.True(page.Has("g8フィルム"));
        // The image page carries the stored bytes as the same base64 text.
        Assert.True(Click(page, "front.png").Has(Png));
        page.Post("clbtn修正", new() { ["txt商品画像_ファイル大名"] = "back.png" });
        page = page.Post("clbtn修正", new() { ["txt商品_商品JASC_副題名"] = "新" + id });
        Assert.True(page.Has("修正しました。"));
        Assert.Equal($"新{id}|g8b|back.png|2001-01-01", Row(id, "副題名, (SELECT 商品キーワードID FROM 関連商品キーワード k WHERE k.商品ID = 商品.商品ID), "
            + "(SELECT ファイル大名 FROM 商品画像 i WHERE i.商品ID = 商品.商品ID), 登録日::date"));
    }

    [Fact]
    public void ProductSavedFromThePlainProductPagesKeepsItsJascData()
    {
        string id = "g" + Uid();
        Register(id);
        var page = Click(Click(WebForm.LogIn("admin", "admin"), "商品").Post("clbtn検索", new() { ["txt商品_商品コード"] = id }), id);
        // page.Html is the failure message, so a failed save shows the page.
        Assert.True(page.Post("clbtn修正").Has("修正しました。"), page.Html);
        page = Click(Search("admin", new() { ["txt商品JASC_副題名"] = id }), id);
        Assert.Equal("副" + id, page.Fields().First(f => f.Key.EndsWith("txt商品_商品JASC_副題名")).Value);
    }

    [Fact]
    public void ProductIsDeletedAsHidden()
    {
        string id = "g" + Uid();
        Register(id);
        var page = Click(Search("admin", new() { ["txt商品JASC_副題名"] = id }), id).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        // Deleting only sets 表示 to 0, and the row and its subtitle remain; a search then no longer
        // finds it.
        Assert.Equal("0|副" + id, Row(id, "表示, 副題名"));
        page = Search("admin", new() { ["txt商品JASC_副題名"] = id });
        Assert.True(page.Url.EndsWith("/商品Search.aspx") && page.Has("データがありません"));
    }

    /// <summary>21 archive products: i = 0..20, made in 2000 + i % 3, registered on 2020-01-(i + 1), stock 1 for even i, 0 for odd.</summary>
    static string Products()
    {
        string id = "g" + Uid();
        // lpad gives codes {id}_00 to {id}_20 that sort as text in number order. The subtitle
        // {id}(50 - i) runs the other way: i = 0 has {id}50 and i = 20 has {id}30. All subtitles
        // contain id.
        Db.Exec($"INSERT INTO 商品 (商品ID, 商品コード, 商品名, 表示) SELECT '{id}' || i, '{id}_' || lpad(i::text, 2, '0'), 'n', '1' FROM generate_series(0, 20) i;"
            + $"INSERT INTO 商品JASC (商品ID, 副題名, テープ番号, 制作日日付型, 登録日) SELECT '{id}' || i, '{id}' || (50 - i), 'T' || i, make_date(2000 + i % 3, 5, 1), make_date(2020, 1, i + 1) FROM generate_series(0, 20) i;"
            + $"INSERT INTO 在庫 (在庫ID, 商品ID, 数量) SELECT '{id}' || i, '{id}' || i, 1 - i % 2 FROM generate_series(0, 20) i");
        return id;
    }

    [Fact]
    public void ProductsAreFoundByJascFieldsDatesAndStock()
    {
        string id = Products();
        // あり selects stock 1, which means even i. Made in 2000 means i % 3 = 0, and every row is
        // made in May.
        var page = Search("admin", new() { ["txt商品JASC_副題名"] = id, ["ddl出荷状況"] = "あり", ["txt商品JASC_制作日年"] = "2000", ["txt商品JASC_制作日月"] = "5" });
        Assert.Equal("4", page.Text("lbl商品AllCount")); // i = 0, 6, 12, 18
        Assert.True(page.Has(id + "_06") && !page.Has(id + "_03"));
        // なし selects stock 0, which means odd i. A 登録日 from 2020-01-02 to 2020-01-04 covers i = 1
        // to 3.
        page = Search("admin", new() { ["txt商品JASC_副題名"] = id, ["ddl出荷状況"] = "なし", ["mdx商品JASC_登録日From"] = "2020/01/02", ["mdx商品JASC_登録日To"] = "2020/01/04" });
        Assert.Equal("2", page.Text("lbl商品AllCount")); // i = 1, 3
        Assert.Matches($"(?m){id}_01</a></td>.*<td>0</td>\r?$", page.Html); // its stock, the row's last cell
        // Only i = 20 has the tape number T20.
        Assert.Equal("1", Search("admin", new() { ["txt商品JASC_テープ番号"] = "T20", ["txt商品JASC_副題名"] = id }).Text("lbl商品AllCount"));
    }

    [Fact]
    public void ProductListSortsPagesAndDownloads()
    {
        string id = Products();
        var page = Search("admin", new() { ["txt商品JASC_副題名"] = id });
        // The first page in the default order holds _00 but not _20, so it shows fewer than 21
        // rows.
        Assert.True(page.Has(id + "_00") && !page.Has(id + "_20"));
        // Sorting by subtitle puts i = 20 ({id}30) first and pushes _00 ({id}50) off page one, and
        // page 2 holds it again.
        page = Click(page, "副題名");
        Assert.True(page.Has(id + "_20") && !page.Has(id + "_00"));
        page = Click(page, "2");
        Assert.True(page.Has(id + "_00") && !page.Has(id + "_20"));
        // The download carries all 21 rows, not one page.
        page = Click(page, "在庫数").Post("clbtnダウンロード");
        Assert.True(page.Has(id + "_00") && page.Has(id + "_20"));
    }

    [Fact]
    public void SubtitleIsRequired()
    {
        var form = Form("g" + Uid());
        form["txt商品_商品JASC_副題名"] = "";
        var page = Click(WebForm.LogIn("admin", "admin"), "アーカイブ商品").Post("clbtn登録").Post("clbtn登録", form);
        Assert.True(page.Url.EndsWith("/商品Register.aspx"));
        Assert.Equal("副題名を入力してください。", page.Text("vreq商品_商品JASC_副題名"));
    }

    [Fact]
    public void CustomerUserCannotRegisterModifyOrDelete()
    {
        string id = Products();
        // For a customer user the search page has no register button, and the modify page opens
        // without modify, reset or delete.
        Assert.False(Click(WebForm.LogIn("customer", "customer"), "アーカイブ商品").Has("clbtn登録"));
        var page = Search("customer", new() { ["txt商品JASC_副題名"] = id });
        Assert.False(page.Has("clbtn登録"));
        page = Click(page, id + "_00");
        Assert.True(page.Url.EndsWith("/商品Modify.aspx"));
        Assert.False(page.Has("clbtn修正") || page.Has("clbtnリセット") || page.Has("clbtn削除"));
    }

    [Fact]
    public void GeneralCustomerUserSeesPlainCodes()
    {
        string id = Products(), user = "g" + Uid();
        // A 一般 customer user whose login id is also its password. For this user, codes appear as
        // plain cells, not links.
        Db.Exec($"INSERT INTO 顧客ユーザ (顧客ユーザID, ログインID, 姓, 顧客権限, 顧客組織ID, メニューグループID, パスワード) VALUES ('{user}', '{user}', '一般', '一般', '1', '1', '{user}')");
        var page = Search(user, new() { ["txt商品JASC_副題名"] = id });
        Assert.True(page.Has($"<td>{id}_00</td>") && !page.Has($"{id}_00</a>"));
    }
}
