/*
 * Drives the admin master pages end to end over postbacks for categories, menus, code lists and
 * customers. Each test logs in as admin, fills and posts forms, and follows script links it finds
 * in the returned HTML. It then checks the flash messages, validator texts and landing URLs, and
 * for code lists the rows stored in 名称. Records carry a random suffix so the names the assertions
 * look for are unlikely to clash with other data. Single records go through the register pages via
 * NewCategory, NewMenu, NewKind and NewClient. Bulk rows for paging and sorting are inserted
 * through SQL with generate_series.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

/// <summary>Categories, menus, code lists (名称種別/名称) and customers (得意先).</summary>
public class MastersTests
{
    /// <summary>
    /// Takes the first 8 of the 32 hex digits of a new GUID, so a Has(name) check matches only the
    /// rows this test made.
    /// </summary>
    static string Uid() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>Clicks the script link (grid row, sort header, pager, menu item) with the text.</summary>
    static WebForm Click(WebForm page, string text)
    {
        // The HTML is decoded first so entity-encoded quotes in the href become the literal quotes
        // the pattern needs. The link text must be the whole anchor content, so "2" matches the
        // pager link and not a cell holding 20. Group 1 is the event target and group 2 the event
        // argument.
        var m = Regex.Match(WebUtility.HtmlDecode(page.Html), $"__doPostBack\\('([^']*)','([^']*)'\\)\"[^>]*>{Regex.Escape(text)}</a>");
        // Fails naming the missing text instead of posting with empty groups.
        Assert.True(m.Success, "no link " + text);
        return page.Post(eventTarget: m.Groups[1].Value, eventArgument: m.Groups[2].Value);
    }

    static WebForm Admin(string url) => WebForm.LogIn("admin", "admin").Get(url);

    /// <summary>
    /// Posts clbtn登録 on the list to reach the register form, then posts clbtn登録 again with the
    /// values. The default order -3000 lies below the -2000 to -1980 range used by the paging test.
    /// </summary>
    static WebForm NewCategory(string name, string order = "-3000") =>
        Admin("Category/カテゴリList.aspx").Post("clbtn登録").Post("clbtn登録", new() { ["txtカテゴリ_カテゴリ名"] = name, ["txtカテゴリ_表示順"] = order });

    [Fact]
    public void CategoryIsRegisteredAndListed()
    {
        string name = "cat" + Uid();
        var page = NewCategory(name);
        Assert.EndsWith("/カテゴリList.aspx", page.Url);
        Assert.True(page.Has("登録しました。") && page.Has(name));
    }

    [Fact]
    public void CategoryIsModified()
    {
        string name = "cat" + Uid();
        var page = Click(NewCategory(name), name);
        Assert.Equal(name, page.Fields().First(f => f.Key.EndsWith("txtカテゴリ_カテゴリ名")).Value);
        page = page.Post("clbtn修正", new() { ["txtカテゴリ_カテゴリ名"] = name + "x", ["txtカテゴリ_表示順"] = "-3001" });
        Assert.True(page.Has("修正しました。") && page.Has(name + "x"));
    }

    [Fact]
    public void CategoryIsDeleted()
    {
        string name = "cat" + Uid();
        var page = Click(NewCategory(name), name).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        Assert.False(page.Has(name));
    }

    [Fact]
    public void CategoryListPagesResizesAndSorts()
    {
        string id = Uid();
        // Inserts 21 rows with ids {id}0 to {id}20, names {id}_00 to {id}_20 and orders -2000 to
        // -1980. The two-digit padding keeps text order equal to number order. With the default
        // page size, _00 is on page 1 and _20 is on page 2.
        Db.Exec("INSERT INTO カテゴリ (カテゴリID, カテゴリ名, 表示順) SELECT '" + id + "' || i, '" + id + "_' || lpad(i::text, 2, '0'), -2000 + i FROM generate_series(0, 20) i");
        var page = Admin("Category/カテゴリList.aspx");
        Assert.True(page.Has(id + "_00") && !page.Has(id + "_20"));
        // Clicks the pager link whose whole text is 2.
        page = Click(page, "2");
        Assert.True(page.Has(id + "_20") && !page.Has(id + "_00"));
        string size = page.Fields().Keys.First(k => k.EndsWith("ddlPageSize"));
        // Posts the new page size with the drop-down itself as event target, as its own postback
        // would. At 50, all 21 rows fit on one page.
        page = page.Post(changes: new() { [size] = "50" }, eventTarget: size);
        Assert.True(page.Has(id + "_20") && page.Has(id + "_00"));
        // After the 表示順 header click, the assertion expects _20 (order -1980) ahead of _00 (order
        // -2000).
        page = Click(page, "表示順");
        Assert.True(page.Html.IndexOf(id + "_20") < page.Html.IndexOf(id + "_00"));
    }

    [Fact]
    public void CategoryNeedsNameAndNumericOrder()
    {
        // An empty name and the non-numeric order abc keep the post on the register page, and each
        // validator shows its own message.
        var page = NewCategory("", "abc");
        Assert.EndsWith("/カテゴリRegister.aspx", page.Url);
        Assert.Equal("カテゴリ名を入力してください。", page.Text("vreqカテゴリ_カテゴリ名"));
        Assert.Equal("表示順は数値で入力してください。", page.Text("vcmpカテゴリ_表示順"));
    }

    static WebForm NewMenu(string name, string url = "~/Top.aspx") =>
        Admin("Menu/メニューList.aspx").Post("clbtn登録").Post("clbtn登録", new() { ["txtメニュー_メニュー名"] = name, ["txtメニュー_URL"] = url });

    [Fact]
    public void MenuIsRegisteredAndListed()
    {
        string name = "menu" + Uid();
        var page = NewMenu(name);
        Assert.EndsWith("/メニューList.aspx", page.Url);
        Assert.True(page.Has("登録しました。") && page.Has(name));
    }

    [Fact]
    public void MenuIsModified()
    {
        string name = "menu" + Uid();
        var page = Click(NewMenu(name), name);
        Assert.Equal("~/Top.aspx", page.Fields().First(f => f.Key.EndsWith("txtメニュー_URL")).Value);
        page = page.Post("clbtn修正", new() { ["txtメニュー_メニュー名"] = name + "x" });
        Assert.True(page.Has("修正しました。") && page.Has(name + "x"));
    }

    [Fact]
    public void MenuIsDeleted()
    {
        string name = "menu" + Uid();
        var page = Click(NewMenu(name), name).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        Assert.False(page.Has(name));
    }

    [Fact]
    public void RegisteredMenuOpensItsPageFromTheSiteMenu()
    {
        string name = "menu" + Uid();
        NewMenu(name, "~/Category/カテゴリList.aspx");
        // Hangs the new menu under top menu '2' with order 99, copying its id and name from the
        // メニュー row, so it appears in the site menu of a fresh login.
        Db.Exec($"INSERT INTO サブメニュー SELECT メニューID, '2', メニュー名, メニューID, 99 FROM メニュー WHERE メニュー名 = '{name}'");
        // Clicks the item on a new top page and expects the URL that was registered for the menu.
        Assert.EndsWith("/Category/カテゴリList.aspx", Click(WebForm.LogIn("admin", "admin"), name).Url);
    }

    /// <summary>Adds a name through 名称Register from the kind's page (with changes to the kind's fields).</summary>
    static WebForm AddName(WebForm kind, string code, string value, Dictionary<string, string> kindFields = null) =>
        kind.Post("clbtn名称登録", kindFields).Post("clbtn登録", new() { ["txt名称_名称コード"] = code, ["txt名称_名称値1"] = value, ["txt名称_表示順"] = "1" });

    /// <summary>
    /// Builds a kind with one name n1=N1, then saves the kind with the final clbtn登録.
    /// </summary>
    static WebForm NewKind(string kind) =>
        AddName(Admin("Name/名称種別List.aspx").Post("clbtn登録"), "n1", "N1", new() { ["txt名称種別_名称種別コード"] = kind, ["txt名称種別_名称種別名"] = kind }).Post("clbtn登録");

    /// <summary>
    /// Joins 'code=value' pairs with commas in code order, e.g. n1=N1x,n2=N2. The tests expect an
    /// empty string when the kind has no names.
    /// </summary>
    static string Names(string kind) => Db.Exec($"SELECT string_agg(名称コード || '=' || 名称値1, ',' ORDER BY 名称コード) FROM 名称 WHERE 名称種別コード = '{kind}'");

    [Fact]
    public void NameKindIsRegisteredWithNamesAddedEditedAndRemovedBeforeSaving()
    {
        string kind = "k" + Uid();
        var page = AddName(Admin("Name/名称種別List.aspx").Post("clbtn登録"), "n1", "N1", new() { ["txt名称種別_名称種別コード"] = kind, ["txt名称種別_名称種別名"] = kind });
        // Adds n2, changes n1's value to N1x, then deletes n2, all before the kind itself is
        // saved.
        page = Click(AddName(page, "n2", "N2"), "n1").Post("clbtn修正", new() { ["txt名称_名称値1"] = "N1x" });
        page = Click(page, "n2").Post("clbtn削除");
        // Name edits are held on the page, so 名称 has nothing for this kind until clbtn登録.
        Assert.Equal("", Names(kind));
        page = page.Post("clbtn登録");
        Assert.True(page.Has("登録しました。") && page.Has(kind));
        Assert.Equal("n1=N1x", Names(kind));
    }

    [Fact]
    public void NameKindWithoutNamesIsRefused()
    {
        string kind = "k" + Uid();
        var page = Admin("Name/名称種別List.aspx").Post("clbtn登録").Post("clbtn登録", new() { ["txt名称種別_名称種別コード"] = kind, ["txt名称種別_名称種別名"] = kind });
        Assert.EndsWith("/名称種別Register.aspx", page.Url);
        Assert.Equal("名称を登録してください。", page.Text("vcst名称List"));
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 名称種別 WHERE 名称種別コード = '{kind}'"));
    }

    [Fact]
    public void NameKindWithAnExistingCodeIsRefused()
    {
        // 表示 is expected to exist already as a kind code, so the duplicate check keeps the user on
        // the register page.
        var page = NewKind("表示");
        Assert.EndsWith("/名称種別Register.aspx", page.Url);
        Assert.True(page.Has("名称種別コードは既に登録されています。"));
    }

    [Fact]
    public void NameKindIsModifiedWithItsNames()
    {
        string kind = "k" + Uid();
        // Opens the saved kind, renames it and adds n2 in the same post, then edits n1 and saves
        // everything with clbtn修正.
        var page = AddName(Click(NewKind(kind), kind), "n2", "N2", new() { ["txt名称種別_名称種別名"] = kind + "x" });
        page = Click(page, "n1").Post("clbtn修正", new() { ["txt名称_名称値1"] = "N1x" }).Post("clbtn修正");
        Assert.True(page.Has("修正しました。") && page.Has(kind + "x"));
        Assert.Equal("n1=N1x,n2=N2", Names(kind));
    }

    [Fact]
    public void NameKindIsDeletedWithItsNames()
    {
        string kind = "k" + Uid();
        var page = Click(NewKind(kind), kind).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        Assert.Equal("0", Db.Exec($"SELECT (SELECT count(*) FROM 名称種別 WHERE 名称種別コード = '{kind}') + (SELECT count(*) FROM 名称 WHERE 名称種別コード = '{kind}')"));
    }

    /// <summary>Opens a kind from the list shown 100 a page.</summary>
    static WebForm OpenKind(string kind)
    {
        var page = Admin("Name/名称種別List.aspx");
        // The grid's page-size drop-down has a generated prefix, so its key is found by its
        // suffix.
        string size = page.Fields().Keys.First(k => k.EndsWith("ddlPageSize"));
        return Click(page.Post(changes: new() { [size] = "100" }, eventTarget: size), kind);
    }

    [Fact]
    public void ChangedCodeListShowsAtOnceInItsControls()
    {
        string caption = "c" + Uid();
        Assert.False(Admin("Client/得意先Search.aspx").Has(caption));
        // Adds a name under the existing 都道府県 kind and saves it. The search page loaded before and
        // after the save shows whether the new caption reaches its controls with nothing
        // restarted.
        AddName(OpenKind("都道府県"), caption, caption).Post("clbtn修正");
        Assert.True(Admin("Client/得意先Search.aspx").Has(caption));
    }

    static WebForm NewClient(string code, string name = "得意先") =>
        Admin("Client/得意先Search.aspx").Post("clbtn登録").Post("clbtn登録", new() { ["txt得意先_得意先コード"] = code, ["txt得意先_得意先名"] = name, ["txt得意先_住所1"] = "住所", ["txt得意先_電話番号"] = "03" });

    [Fact]
    public void ClientIsRegisteredAndListed()
    {
        string code = "0" + Uid();
        var page = NewClient(code);
        Assert.EndsWith("/得意先List.aspx", page.Url);
        Assert.True(page.Has("登録しました。") && page.Has(code));
    }

    [Fact]
    public void ClientNeedsItsRequiredFields()
    {
        var page = NewClient("", "");
        Assert.EndsWith("/得意先Register.aspx", page.Url);
        Assert.Equal("得意先コードを入力してください。", page.Text("vreq得意先_得意先コード"));
        Assert.Equal("得意先名を入力してください。", page.Text("vreq得意先_得意先名"));
    }

    [Fact]
    public void ClientIsModified()
    {
        string code = "0" + Uid();
        var page = Click(NewClient(code), code).Post("clbtn修正", new() { ["txt得意先_得意先名"] = code + "名" });
        Assert.True(page.Has("修正しました。") && page.Has(code + "名"));
    }

    [Fact]
    public void ClientIsDeleted()
    {
        string code = "0" + Uid();
        var page = Click(NewClient(code), code).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        Assert.False(page.Has(code));
    }

    [Fact]
    public void ClientSearchListsShownRowsWithPagingPageSizeAndSort()
    {
        string id = Uid();
        // Inserts 22 clients named {id} with codes _00 to _21. Only row 21 has 表示 '0', so a search
        // by name counts 21.
        Db.Exec("INSERT INTO 得意先 (得意先ID, 得意先コード, 得意先名, 住所1, 電話番号, 表示) SELECT '" + id + "' || i, '" + id + "_' || lpad(i::text, 2, '0'), '" + id + "', '住所', '03', CASE WHEN i = 21 THEN '0' ELSE '1' END FROM generate_series(0, 21) i");
        var page = Admin("Client/得意先Search.aspx").Post("clbtn検索", new() { ["txt得意先_得意先名"] = id });
        Assert.Equal("21", page.Text("lbl得意先AllCount"));
        Assert.True(page.Has(id + "_00") && !page.Has(id + "_20"));
        page = Click(page, "2");
        Assert.True(page.Has(id + "_20") && !page.Has(id + "_00"));
        string size = page.Fields().Keys.First(k => k.EndsWith("ddlPageSize"));
        // Setting 50 a page brings all 21 rows together before the 得意先コード header click. The
        // assertion then expects _20 ahead of _00.
        page = Click(page.Post(changes: new() { [size] = "50" }, eventTarget: size), "得意先コード");
        Assert.True(page.Html.IndexOf(id + "_20") < page.Html.IndexOf(id + "_00"));
    }
}
