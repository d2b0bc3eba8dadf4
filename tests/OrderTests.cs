/*
 * End-to-end tests of the order pages: each test drives the site through WebForm posts as the
 * admin user, seeding and checking rows with Db.Exec SQL. The static helpers build on each other:
 * SearchPage logs in and opens the order menu, RegisterPage picks carrier and slip type, AddLine
 * and PickByCode go through the line and product-picker pages, and NewOrder posts the full header
 * from Form. Every test derives its codes from its own U() value, so rows left by other tests in
 * the shared database do not disturb its counts or lists.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

/// <summary>Orders (search, list, CSV, register and modify with lines), the product and customer pickers, the order sheet, the parcel inquiry.</summary>
public class OrderTests
{
    /// <summary>
    /// The first ten hex digits of a fresh GUID; tests append it to every code and name they create
    /// so their search counts only see their own rows.
    /// </summary>
    static string U() => Guid.NewGuid().ToString("N")[..10];

    /// <summary>Clicks the script link (menu item, grid row, sort header, pager) with the text.</summary>
    static WebForm Click(WebForm page, string text)
    {
        // The HTML is decoded first so the quotes inside the __doPostBack call can be matched
        // literally; group 1 is the event target and group 2 its argument, e.g. a pager link
        // yields the grid's UniqueID and "Page$2".
        var m = Regex.Match(WebUtility.HtmlDecode(page.Html), $"__doPostBack\\('([^']*)','([^']*)'\\)\"[^>]*>{Regex.Escape(text)}</a>");
        Assert.True(m.Success, "no link " + text);
        return page.Post(eventTarget: m.Groups[1].Value, eventArgument: m.Groups[2].Value);
    }

    /// <summary>Chooses in a drop-down that posts back.</summary>
    static WebForm Choose(WebForm page, string list, string value) =>
        page.Post(changes: new() { [list] = value }, eventTarget: page.Fields().Keys.First(k => k.EndsWith(list)));

    /// <summary>
    /// Fields are keyed by full UniqueID, so matching on the ending lets tests use the plain
    /// control ID; First throws if no field ends with it.
    /// </summary>
    static string Value(WebForm page, string field) => page.Fields().First(f => f.Key.EndsWith(field)).Value;

    /// <summary>A shown product (code 注…, after other tests' products in lists) with its price (100, 外税, tax 10), stock-managed with the stock given.</summary>
    static void Product(string code, int? stock = null) =>
        Db.Exec($"INSERT INTO 商品 (商品ID, 商品コード, 商品名, 表示, 在庫管理, 単価管理, ピッキングリスト印字, 納品書印字) VALUES ('{code}', '{code}', 'N{code}', '1', '{(stock == null ? "しない" : "する")}', 'する', 'する', 'しない');"
            + $"INSERT INTO 商品単価 (商品ID, 販売単価, 税区分, 消費税) VALUES ('{code}', 100, '外税', 10);"
            + (stock == null ? "" : $"INSERT INTO 在庫 (在庫ID, 商品ID, 状態, 数量, 注文数, 注文可能数, 注残数) VALUES ('{code}', '{code}', '良品', {stock}, 0, {stock}, 0);"));

    /// <summary>
    /// Each call logs in anew, so each returned page starts from a fresh session.
    /// </summary>
    static WebForm SearchPage() => Click(WebForm.LogIn("admin", "admin"), "注文");

    /// <summary>The line page with the product picked by its typed code.</summary>
    static WebForm PickByCode(WebForm order, string code) => order.Post("clbtn注文明細登録").Post("clbtn商品検索", new() { ["txt商品コード"] = code });

    /// <summary>
    /// With the defaults, a line is quantity 2 at selling price 200.
    /// </summary>
    static WebForm AddLine(WebForm order, string code, string quantity = "2") =>
        PickByCode(order, code).Post("clbtn登録", new() { ["txt注文明細_数量"] = quantity, ["txt注文明細_販売価格"] = "200" });

    /// <summary>
    /// The amounts agree with each other: detail total 400 plus tax 40 (10% of 400) gives the total
    /// 440, which the order-sheet and register tests check.
    /// </summary>
    static Dictionary<string, string> Form(string u) => new()
    {
        ["txt注文_注文コード"] = "O" + u, ["txt注文依頼主_依頼者名"] = "依頼" + u, ["txt注文依頼主_住所1"] = "住所", ["txt注文依頼主_電話番号"] = "03",
        ["txt注文荷届先_荷届先名"] = "届" + u, ["txt注文荷届先_住所1"] = "届住所", ["txt注文荷届先_電話番号"] = "06",
        ["txt注文金額_明細合計"] = "400", ["txt注文金額_送料"] = "0", ["txt注文金額_手数料"] = "0", ["txt注文金額_調整"] = "0", ["txt注文金額_消費税"] = "40", ["txt注文金額_合計"] = "440",
    };

    /// <summary>The register page with a Yamato carrier and slip type chosen.</summary>
    static WebForm RegisterPage() => Choose(Choose(SearchPage().Post("clbtn登録"), "ddl注文_運送事業者ID", "ヤマト運輸"), "ddl注文_伝票種別ID", "Y1");

    /// <summary>Registers an order with a line of each product (typed codes).</summary>
    static WebForm NewOrder(string u, params string[] codes)
    {
        // Each AddLine returns the order page, so lines accumulate on it before the header is
        // posted.
        var page = RegisterPage();
        foreach (string code in codes) page = AddLine(page, code);
        return page.Post("clbtn登録", Form(u));
    }

    [Fact]
    public void OrderIsRegisteredWithTwoLinesPickedByCodeAndFromThePopupAndACustomerAsRecipient()
    {
        // Two lines are added: one by typed code and one chosen from the product search popup,
        // then a customer becomes the recipient.
        string u = U();
        Product("注A" + u);
        Product("注B" + u);
        Db.Exec($"INSERT INTO 得意先 (得意先ID, 得意先コード, 得意先名, 都道府県, 住所1, 電話番号, 表示) VALUES ('c{u}', 'C{u}', '得意先{u}', '大阪府', '大阪市', '06-1', '1')");
        var page = RegisterPage();
        Assert.True(page.Has("午前中"));
        var line = PickByCode(page, "注A" + u);
        // The unit price comes from the product's 商品単価 row (100) when the product is picked.
        Assert.Equal("100", Value(line, "txt注文明細_販売単価"));
        page = line.Post("clbtn登録", new() { ["txt注文明細_数量"] = "2", ["txt注文明細_販売価格"] = "200" });
        // A code no product has proves the empty-result message before the real search.
        line = page.Post("clbtn注文明細登録").Post("clbtn商品検索").Post("clbtn検索", new() { ["txt商品_商品コード"] = "注Z" + u });
        Assert.True(line.Has("データがありません"));
        line.Post("clbtn検索", new() { ["txt商品_商品コード"] = "注B" + u });
        page = Click(line, "選択").Post("clbtn登録", new() { ["txt注文明細_数量"] = "3", ["txt注文明細_販売価格"] = "300" });
        Assert.True(page.Has("N注A" + u) && page.Has("N注B" + u));
        page = page.Post("clbtn得意先検索").Post("clbtn検索", new() { ["txt得意先_得意先コード"] = "C" + u });
        page = Click(page, "選択");
        // Choosing a customer fills the recipient name from the customer record.
        Assert.Equal("得意先" + u, Value(page, "txt注文荷届先_荷届先名"));
        var form = Form(u);
        // The recipient name is left out of the posted form so the name the picker filled in is
        // kept.
        form.Remove("txt注文荷届先_荷届先名");
        page = page.Post("clbtn登録", form);
        Assert.EndsWith("/注文List.aspx", page.Url);
        Assert.True(page.Has("登録しました。"));
        // The line quantities 2 and 3 come from the two line posts, the prefecture from the
        // customer, and the total 440 from Form.
        Assert.Equal($"注文受付|依頼{u}|得意先{u}|大阪府|440|注A{u}:2:注文受付,注B{u}:3:注文受付", Db.Exec("SELECT concat_ws('|', o.ステータス, r.依頼者名, d.荷届先名, d.都道府県, a.合計, "
            + $"(SELECT string_agg(商品ID || ':' || 数量 || ':' || ステータス, ',' ORDER BY 注文明細コード) FROM 注文明細 m WHERE m.注文ID = o.注文ID)) FROM 注文 o JOIN 注文依頼主 r USING (注文ID) JOIN 注文荷届先 d USING (注文ID) JOIN 注文金額 a USING (注文ID) WHERE 注文コード = 'O{u}'"));
        // Searching by the customer's ID finds just this order.
        Assert.Equal("1", SearchPage().Post("clbtn検索", new() { ["ddl注文荷届先_得意先ID"] = "c" + u }).Text("lbl注文AllCount"));
    }

    [Fact]
    public void CustomerPickerListsTheFoundCustomersInAPartialPostback()
    {
        string u = U();
        Db.Exec($"INSERT INTO 得意先 (得意先ID, 得意先コード, 得意先名, 住所1, 電話番号, 表示) VALUES ('c{u}', 'C{u}', '得意先{u}', '大阪市', '06-1', '1')");
        var page = SearchPage().Post("clbtn登録").Post("clbtn得意先検索");
        // The search is posted as a partial postback through the named UpdatePanel, so the found
        // customer has to come back in that partial response.
        Assert.True(page.Post("clbtn検索", new() { ["txt得意先_得意先コード"] = "C" + u }, partial: "upnl郵便番号").Has("得意先" + u));
    }

    /// <summary>The warehouse ships the order in two shipments (slips Ts1…, Ts2…).</summary>
    static void Ship(string u) => Db.Exec($"UPDATE 注文 SET ステータス = '出荷済' WHERE 注文コード = 'O{u}';"
        + $"INSERT INTO 出荷 (出荷ID, 注文ID, 出荷日) SELECT 's' || n || '{u}', 注文ID, '2024-05-01' FROM 注文, generate_series(1, 2) n WHERE 注文コード = 'O{u}';"
        + $"INSERT INTO 出荷伝票 (出荷伝票ID, 出荷ID, 伝票番号) SELECT 出荷ID, 出荷ID, 'T' || 出荷ID FROM 出荷 WHERE 出荷ID LIKE 's_{u}'");

    static WebForm ModifyPage(string u) => Click(SearchPage().Post("clbtn検索", new() { ["txt注文_注文コード"] = "O" + u }), "O" + u);

    [Fact]
    public void OrdersAreSearchedListedWithMergedShipmentRowsSortedPagedAndDownloaded()
    {
        // Orders O{u} and O{u}x share product 注A{u}; only the first is shipped.
        string u = U();
        Product("注A" + u);
        NewOrder(u, "注A" + u);
        NewOrder(u + "x", "注A" + u);
        Ship(u);
        // Both orders contain the product, so the count is 2.
        Assert.Equal("2", SearchPage().Post("clbtn検索", new() { ["txt注文_注文明細_商品_商品コード"] = "注A" + u }).Text("lbl注文AllCount"));
        // Only O{u} was shipped, and only its first shipment has slip Ts1{u}, so one order
        // matches.
        Assert.Equal("1", SearchPage().Post("clbtn検索", new() { ["txt注文_出荷_出荷伝票_伝票番号"] = "Ts1" + u }).Text("lbl注文AllCount"));
        var page = SearchPage().Post("clbtn検索", new() { ["txt注文依頼主_依頼主名"] = "依頼" + u });
        Assert.Equal("2", page.Text("lbl注文AllCount"));
        // The shipped order's two shipments show as two rows, with the order code cell spanning
        // both.
        Assert.Matches($"rowspan=\"2\"><a[^>]*>O{u}</a>", page.Html);
        Assert.True(page.Has("Ts1" + u) && page.Has("Ts2" + u) && page.Has("2024/05/01"));
        // The first click on the header sorts ascending, the second descending.
        page = Click(page, "注文コード");
        Assert.True(page.Html.IndexOf($">O{u}<") < page.Html.IndexOf($">O{u}x<"));
        page = Click(page, "注文コード");
        Assert.True(page.Html.IndexOf($">O{u}x<") < page.Html.IndexOf($">O{u}<"));
        // Twenty more orders, P10{u} to P29{u}, share the requester name, giving 22 matches in
        // all.
        Db.Exec($"INSERT INTO 注文 (注文ID, 注文コード, ステータス, 注文日) SELECT 'p' || n || '{u}', 'P' || n || '{u}', '注文受付', '2020-01-01' FROM generate_series(10, 29) n;"
            + $"INSERT INTO 注文依頼主 (注文ID, 依頼者名) SELECT 注文ID, '依頼{u}' FROM 注文 WHERE 注文ID LIKE 'p__{u}'; INSERT INTO 注文荷届先 (注文ID, 荷届先名) SELECT 注文ID, '届' FROM 注文 WHERE 注文ID LIKE 'p__{u}'");
        // The refresh button reruns the stored search so the new rows appear.
        page = page.Post("clbtn更新");
        Assert.Equal("22", page.Text("lbl注文AllCount"));
        Assert.True(page.Has($">P29{u}<") && !page.Has($">O{u}<"));
        Assert.True(Click(page, "2").Has($">O{u}<"));
        // Ascending, the order shipped twice comes first and takes one place of page 1's twenty, so page 2 (still the
        // session's page) holds only the last two orders.
        page = Click(page, "注文コード");
        Assert.True(page.Has($">P28{u}<") && !page.Has($">P27{u}<"));
        // The CSV holds all matches, not just the shown page: O{u} and P10{u} both appear.
        string csv = page.Post("clbtnダウンロード").Html;
        Assert.Contains($"\"O{u}\"", csv);
        Assert.Contains($"\"P10{u}\"", csv);
        // The search page refills the requester criterion from the session.
        Assert.Equal("依頼" + u, Value(page.Get("Order/注文Search.aspx"), "txt注文依頼主_依頼主名"));
    }

    [Fact]
    public void OrderOfAProductShortOfStockWaitsForStockAndTheRecipientIsCopiedFromTheRequester()
    {
        string u = U();
        // Stock is 1 while the line orders 2, so the order cannot be fully allocated.
        Product("注A" + u, 1);
        var form = Form(u);
        // The recipient fields are removed so they are filled only by the copy-from-requester
        // button.
        foreach (var f in new[] { "txt注文荷届先_荷届先名", "txt注文荷届先_住所1", "txt注文荷届先_電話番号" }) form.Remove(f);
        var page = AddLine(RegisterPage(), "注A" + u).Post("clbtn依頼主コピー", form);
        Assert.Equal("依頼" + u, Value(page, "txt注文荷届先_荷届先名"));
        page = page.Post("clbtn登録");
        Assert.True(page.Has("登録しました。注文した商品の中に入庫待ち商品があります。"));
        // One unit is allocated from stock (引当済数 1), 注文数 becomes 2, nothing stays orderable (0)
        // and one unit is owed (注残数 1).
        Assert.Equal($"入庫待ち|入庫待ち|依頼{u}|1|2|0|1", Db.Exec("SELECT concat_ws('|', o.ステータス, m.ステータス, d.荷届先名, s.引当済数, z.注文数, z.注文可能数, z.注残数) FROM 注文 o JOIN 注文荷届先 d USING (注文ID)"
            + $" JOIN 注文明細 m USING (注文ID) JOIN 注文明細在庫 s USING (注文明細ID) JOIN 在庫 z USING (在庫ID) WHERE 注文コード = 'O{u}'"));
    }

    [Fact]
    public void SameProductTwiceInAnOrderIsRefused()
    {
        string u = U();
        Product("注A" + u);
        // A second line of the same product keeps the user on the line page with the refusal
        // message.
        var page = PickByCode(AddLine(RegisterPage(), "注A" + u), "注A" + u).Post("clbtn登録", new() { ["txt注文明細_数量"] = "1", ["txt注文明細_販売価格"] = "1" });
        Assert.EndsWith("/注文明細Register.aspx", page.Url);
        Assert.True(page.Has("注文には同一商品を登録することはできません。"));
    }

    [Fact]
    public void OrderIsModifiedWithALineChangedOneCancelledAndOneAdded()
    {
        string u = U();
        Product("注A" + u, 10);
        Product("注B" + u);
        Product("注C" + u);
        NewOrder(u, "注A" + u, "注B" + u);
        // Line A goes from quantity 2 to 5.
        var page = Click(ModifyPage(u), "注A" + u).Post("clbtn修正", new() { ["txt注文明細_数量"] = "5" });
        page = Click(page, "注B" + u);
        // An existing line offers no delete button; it can only be cancelled.
        Assert.False(page.Has("clbtn削除"));
        page = AddLine(page.Post("clbtnキャンセル"), "注C" + u);
        Assert.True(page.Has("キャンセル"));
        page = page.Post("clbtn修正", new() { ["txt注文_伝票品名"] = "品名" + u });
        Assert.True(page.Has("修正しました。"));
        // With stock 10 and line A at 5, 注文数 is 5 and 注文可能数 10 − 5 = 5.
        Assert.Equal($"品名{u}|注A{u}:5:注文受付,注B{u}:2:キャンセル,注C{u}:2:注文受付|5|5", Db.Exec("SELECT concat_ws('|', 伝票品名, (SELECT string_agg(商品ID || ':' || 数量 || ':' || ステータス, ',' ORDER BY 注文明細コード)"
            + $" FROM 注文明細 m WHERE m.注文ID = o.注文ID), z.注文数, z.注文可能数) FROM 注文 o, 在庫 z WHERE 注文コード = 'O{u}' AND z.商品ID = '注A{u}'"));
    }

    [Fact]
    public void OrderIsPutOnHoldReleasedAndCancelled()
    {
        string u = U();
        Product("注A" + u, 10);
        NewOrder(u, "注A" + u);
        // Reports order status, line status and the product's 注文数 as one string.
        string Status() => Db.Exec($"SELECT o.ステータス || ':' || m.ステータス || ':' || z.注文数 FROM 注文 o JOIN 注文明細 m USING (注文ID), 在庫 z WHERE 注文コード = 'O{u}' AND z.商品ID = '注A{u}'");
        var page = ModifyPage(u);
        Assert.False(page.Has("clbtn出荷保留解除"));
        Assert.True(page.Post("clbtn出荷保留").Has("出荷保留にしました。"));
        // Holding keeps the 2 units ordered.
        Assert.Equal("出荷保留:出荷保留:2", Status());
        page = ModifyPage(u);
        // The closing quote makes the match the exact hold button name, not the release button
        // whose name begins the same way.
        Assert.False(page.Has("clbtn出荷保留\""));
        Assert.True(page.Post("clbtn出荷保留解除").Has("出荷保留を解除しました。"));
        Assert.Equal("注文受付:注文受付:2", Status());
        Assert.True(ModifyPage(u).Post("clbtnキャンセル").Has("キャンセルしました。"));
        // Cancelling frees the ordered units, so 注文数 drops to 0.
        Assert.Equal("キャンセル:キャンセル:0", Status());
        page = ModifyPage(u);
        Assert.False(page.Has("clbtn修正") || page.Has("clbtnキャンセル"));
        Assert.Equal("現在のステータスでは修正・キャンセルはできません。", page.Text("lblメッセージ"));
    }

    [Fact]
    public void ShippedOrderCanNeitherBeCancelledNorHeldAndOneBeingShippedShowsNoCancel()
    {
        string u = U();
        Product("注A" + u);
        NewOrder(u, "注A" + u);
        // The page is loaded before the status changes in the database, so the buttons below are
        // posted from a page that still shows them.
        var page = ModifyPage(u);
        Db.Exec($"UPDATE 注文 SET ステータス = '出荷済' WHERE 注文コード = 'O{u}'");
        // Both posts are refused by the status check at click time, and the status stays 出荷済.
        Assert.True(page.Post("clbtnキャンセル").Has("現在のステータスでは処理できません。"));
        Assert.True(page.Post("clbtn出荷保留").Has("現在のステータスでは処理できません。"));
        Assert.Equal("出荷済", Db.Exec($"SELECT ステータス FROM 注文 WHERE 注文コード = 'O{u}'"));
        Db.Exec($"UPDATE 注文 SET ステータス = '出荷作業中' WHERE 注文コード = 'O{u}'");
        page = ModifyPage(u);
        Assert.False(page.Has("clbtnキャンセル") || page.Has("clbtn修正"));
    }

    [Fact]
    public void OrderSheetShowsTheOrder()
    {
        string u = U();
        Product("注A" + u);
        var page = NewOrder(u, "注A" + u).Get("Common/Pages/OrderInfo.aspx?OrderId=" + Db.Exec($"SELECT 注文ID FROM 注文 WHERE 注文コード = 'O{u}'"));
        string sheet = page.Text("lbl注文情報");
        Assert.Contains($"注文コード [ O{u} ]", sheet);
        Assert.Contains($"お名前：依頼{u} 様", sheet);
        // Unit price 100 and the default quantity of 2 from AddLine.
        Assert.Contains($"注A{u} ／ N注A{u} ／ \\100 ／ 2点", sheet);
        Assert.Contains("合計支払額：￥440", sheet);
    }

    [Fact]
    public void YamatoParcelIsInquiredFromTheList()
    {
        string u = U();
        Product("注A" + u);
        NewOrder(u, "注A" + u);
        Ship(u);
        var list = SearchPage().Post("clbtn検索", new() { ["txt注文_注文コード"] = "O" + u });
        // The inquiry link is read from the list and resolved against the list's URL, since it may
        // be relative.
        var link = Regex.Match(list.Html, "href=\"([^\"]*問い合わせヤマト運輸.aspx[^\"]*)\"");
        var page = list.Get(new Uri(new Uri(list.Url), WebUtility.HtmlDecode(link.Groups[1].Value)).ToString());
        // The first shipment's slip number is sent as number01, and posting the inquiry keeps it.
        Assert.Equal("Ts1" + u, page.Fields()["number01"]);
        Assert.Equal("Ts1" + u, page.Post("btn問い合わせ").Text("number01"));
    }
}
