/*
 * Exercises the supplier pages: search, the list with sort, paging and page size, registration and
 * modification with contacts, and deletion. Insert writes suppliers and their contacts through
 * SQL. Search opens the page from the menu and posts the code plus any extra conditions. Contacts
 * reads back the stored contact names in name order. The contact tests check after each step that
 * contact edits stay on the page until the supplier itself is registered or modified.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class SupplierTests
{
    /// <summary>
    /// S plus ten hex digits. Tests append numbers to it, and a search by the bare code finds all
    /// of them, e.g. 21 rows for 10 to 30.
    /// </summary>
    private static string NewCode() => "S" + Guid.NewGuid().ToString("N")[..10];

    private static WebForm Click(WebForm page, string text) => page.Click(text);

    /// <summary>
    /// contacts is a comma list; each name c becomes a contact with id {code}{c} and phone 1. A
    /// show of '0' leaves the supplier out of a plain search.
    /// </summary>
    private static void Insert(string code, string name, string show = "1", string contacts = "")
    {
        Db.Exec($"INSERT INTO 仕入先 (仕入先ID, 仕入先コード, 仕入先名, 仕入先名カナ, 都道府県, 住所1, 電話番号, 表示) VALUES ('{code}', '{code}', '{name}', 'カナ{name}', '大阪府', '住所{name}', 'TEL{name}', '{show}');"
            + string.Concat(contacts.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(c =>
                $"INSERT INTO 仕入先担当者 (仕入先担当者ID, 仕入先ID, 仕入先担当者名, 電話番号) VALUES ('{code}{c}', '{code}', '{c}', '1');")));
    }

    private static WebForm Search(string code, Dictionary<string, string> more = null)
    {
        // The code is set after copying more, so it wins over any code passed there.
        var fields = new Dictionary<string, string>(more ?? new()) { ["txt仕入先_仕入先コード"] = code };
        return Click(WebForm.LogIn("admin", "admin"), "仕入先").Post("clbtn検索", fields);
    }

    private static string Contacts(string code) =>
        Db.Exec($"SELECT string_agg(仕入先担当者名, ',' ORDER BY 仕入先担当者名) FROM 仕入先担当者 t JOIN 仕入先 s USING (仕入先ID) WHERE s.仕入先コード = '{code}'");

    [Fact]
    public void SearchListsSortsPagesAndReturnsToTheSearch()
    {
        string code = NewCode();
        // 21 shown suppliers, 10 to 30, plus 99 hidden, so the default search counts 21.
        for (int i = 10; i < 31; i++) Insert($"{code}{i}", $"名{i}");
        Insert($"{code}99", "名99", "0");

        var list = Search(code);
        Assert.Contains("/Supplier/仕入先List.aspx", list.Url);
        Assert.Equal("21", list.Text("lbl仕入先AllCount"));
        Assert.True(list.Has($"{code}10") && !list.Has($"{code}30"));
        // Sorting by the code header brings 30 to the first page, and page 2 then holds 10.
        Assert.True(Click(list, "仕入先コード").Has($"{code}30") && !list.Has($"{code}10"));
        Assert.True(Click(list, "2").Has($"{code}10") && !list.Has($"{code}30"));
        var sizes = list.Fields().Keys.First(k => k.EndsWith("uctl仕入先PageSize$ddlPageSize"));
        // Posts with no button and the drop-down as event target, as its own postback would.
        Assert.True(list.Post(null, new() { [sizes] = "50" }, sizes).Has($"{code}10"));
        var back = list.Post("clbtn戻る");
        Assert.EndsWith("/Supplier/仕入先Search.aspx", back.Url);
        Assert.Equal(code, back.Fields().First(f => f.Key.EndsWith("txt仕入先_仕入先コード")).Value);

        // Checking chk仕入先_表示 adds the hidden supplier 99, giving 22.
        Assert.Equal("22", Search(code, new() { ["chk仕入先_表示"] = "on" }).Text("lbl仕入先AllCount"));
        var one = Search(code, new() { ["txt仕入先_仕入先名"] = "名15", ["txt仕入先_仕入先名カナ"] = "カナ名15", ["cdl仕入先_都道府県$lst"] = "大阪府",
            ["txt仕入先_住所1"] = "住所名15", ["txt仕入先_電話番号"] = "TEL名15" });
        Assert.Equal("1", one.Text("lbl仕入先AllCount"));

        var none = Search(code + "x");
        Assert.EndsWith("/Supplier/仕入先Search.aspx", none.Url);
        Assert.True(none.Has("データがありません"));
    }

    [Fact]
    public void DeletingTheOnlySupplierOnTheLastPageShowsThePageBefore()
    {
        string code = NewCode();
        for (int i = 10; i < 31; i++) Insert($"{code}{i}", $"名{i}");
        // With 21 suppliers, page 2 holds only code 30. After it is deleted, the list shows 29
        // from the page before.
        var list = Click(Click(Search(code), "2"), $"{code}30").Post("clbtn削除");
        Assert.True(list.Has("削除しました。") && list.Has($"{code}29"));
    }

    [Fact]
    public void RegisterSupplierWithTwoContacts()
    {
        string code = NewCode();
        var page = Search(code).Post("clbtn登録");
        Assert.EndsWith("/Supplier/仕入先Register.aspx", page.Url);
        // The supplier fields go along with the move to the contact form so they are still there
        // on return. The message says contacts are held until the registration button on the
        // previous page.
        page = page.Post("clbtn仕入先担当者登録", new() { ["txt仕入先_仕入先コード"] = code, ["txt仕入先_仕入先名"] = "新仕入先",
            ["txt郵便番号1"] = "530", ["txt郵便番号2"] = "0001", ["cdl仕入先_都道府県$lst"] = "大阪府", ["txt仕入先_住所1"] = "北区", ["txt仕入先_電話番号"] = "06" });
        Assert.Contains("前画面の登録ボタンを押すまでは", page.Text("lblMessage"));
        // clbtn連続登録 adds a contact and clears the form for the next one. clbtn登録 adds the last
        // contact and returns to the supplier form at #SupplierStaff.
        page = page.Post("clbtn連続登録", new() { ["txt仕入先担当者_仕入先担当者名"] = "甲", ["txt仕入先担当者_電話番号"] = "1" });
        Assert.Equal("", page.Fields().First(f => f.Key.EndsWith("txt仕入先担当者_仕入先担当者名")).Value);
        page = page.Post("clbtn連続登録", new() { ["txt仕入先担当者_仕入先担当者名"] = "乙", ["txt仕入先担当者_電話番号"] = "2" })
            .Post("clbtn登録", new() { ["txt仕入先担当者_仕入先担当者名"] = "丙", ["txt仕入先担当者_電話番号"] = "3" });
        Assert.EndsWith("/Supplier/仕入先Register.aspx#SupplierStaff", page.Url);
        Assert.Equal("3", page.Text("lbl仕入先担当者AllCount"));
        Assert.Equal("新仕入先", page.Fields().First(f => f.Key.EndsWith("txt仕入先_仕入先名")).Value);
        // 乙 becomes 丁 and 丙 is dropped, leaving 甲 and 丁, which the query returns as 丁,甲.
        page = Click(page, "乙").Post("clbtn修正", new() { ["txt仕入先担当者_仕入先担当者名"] = "丁" });
        page = Click(page, "丙").Post("clbtn削除");
        Assert.Equal("2", page.Text("lbl仕入先担当者AllCount"));

        var list = page.Post("clbtn登録");
        Assert.Contains("/Supplier/仕入先List.aspx", list.Url);
        Assert.True(list.Has("登録しました。") && list.Has(code));
        // Postcode parts and prefecture are stored as posted, and 表示 is 1 without being set.
        Assert.Equal("新仕入先|530|0001|大阪府|1", Db.Exec($"SELECT concat_ws('|', 仕入先名, 郵便番号1, 郵便番号2, 都道府県, 表示) FROM 仕入先 WHERE 仕入先コード = '{code}'"));
        Assert.Equal("丁,甲", Contacts(code));
    }

    [Fact]
    public void ModifySupplierAndContactsThenDeleteIt()
    {
        string code = NewCode();
        Insert(code, "旧名", "1", "甲");
        var page = Click(Search(code), code);
        Assert.EndsWith("/Supplier/仕入先Modify.aspx", page.Url);
        Assert.Equal(code, page.Text("lbl仕入先_仕入先ID"));
        page = Click(page, "甲").Post("clbtn修正", new() { ["txt仕入先担当者_仕入先担当者名"] = "乙" });
        Assert.True(page.Has("乙"));
        // clbtnリセット drops the unsaved change, so the grid shows 甲 again.
        page = page.Post("clbtnリセット");
        Assert.True(page.Has("甲") && !page.Has("乙"));
        page = page.Post("clbtn仕入先担当者登録", new() { ["txt仕入先_仕入先名"] = "新名" })
            .Post("clbtn登録", new() { ["txt仕入先担当者_仕入先担当者名"] = "丙", ["txt仕入先担当者_電話番号"] = "3" });
        // Saving with crl仕入先_表示 at 0 hides the supplier, so the later search needs chk仕入先_表示 to
        // find it.
        var list = page.Post("clbtn修正", new() { ["crl仕入先_表示$lst"] = "0" });
        Assert.True(list.Has("修正しました。"));
        Assert.Equal("新名|0", Db.Exec($"SELECT concat_ws('|', 仕入先名, 表示) FROM 仕入先 WHERE 仕入先コード = '{code}'"));
        Assert.Equal("丙,甲", Contacts(code));

        list = Click(Search(code, new() { ["chk仕入先_表示"] = "on" }), code).Post("clbtn削除");
        Assert.True(list.Has("削除しました。"));
        // Deleting the supplier removes its contacts too.
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 仕入先担当者 WHERE 仕入先ID = '{code}'"));
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 仕入先 WHERE 仕入先ID = '{code}'"));
    }

    [Fact]
    public void SupplierWithoutNameIsRefused()
    {
        string code = NewCode();
        var page = WebForm.LogIn("admin", "admin").Get("Supplier/仕入先Search.aspx").Post("clbtn登録")
            .Post("clbtn登録", new() { ["txt仕入先_仕入先コード"] = code, ["txt仕入先_住所1"] = "北区", ["txt仕入先_電話番号"] = "06" });
        Assert.EndsWith("/Supplier/仕入先Register.aspx", page.Url);
        Assert.True(page.Has("エラーがあります") && page.Has("仕入先名を入力してください。"));
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 仕入先 WHERE 仕入先コード = '{code}'"));
    }

    [Fact]
    public void ContactChangesAreDiscardedUntilTheSupplierIsSaved()
    {
        string code = NewCode();
        Insert(code, "名", "1", "甲");
        // Renames 甲 to 乙 and adds 丙 without saving the supplier. Leaving with clbtn戻る must keep
        // the database at 甲.
        var page = Click(Click(Search(code), code), "甲").Post("clbtn修正", new() { ["txt仕入先担当者_仕入先担当者名"] = "乙" })
            .Post("clbtn仕入先担当者登録").Post("clbtn登録", new() { ["txt仕入先担当者_仕入先担当者名"] = "丙", ["txt仕入先担当者_電話番号"] = "3" });
        Assert.True(page.Has("乙") && page.Has("丙"));
        page.Post("clbtn戻る");
        Assert.Equal("甲", Contacts(code));
    }

    [Fact]
    public void ContactRemovedOnModifyIsGoneFromTheDatabase()
    {
        string code = NewCode();
        Insert(code, "名", "1", "甲,乙");
        // Removing 乙 and then saving with clbtn修正 deletes its row.
        Click(Click(Search(code), code), "乙").Post("clbtn削除").Post("clbtn修正");
        Assert.Equal("甲", Contacts(code));
    }
}
