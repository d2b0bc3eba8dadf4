/*
 * Tests customer users end to end. Each test registers a user with a fresh login ID, finds and
 * opens it by searching, and changes it through the modify form. It then checks the effect by
 * logging in as that user and by reading the 顧客ユーザ table. A login ending on Top.aspx counts as
 * accepted and one ending on Login.aspx as refused.
 */
using Xunit;

namespace Tests;

public class CustomerUserTests
{
    private static string NewId() => "u" + Guid.NewGuid().ToString("N")[..10];

    /// <summary>Registers a customer user from the search page; the page shown is the user list.</summary>
    private static WebForm Register(WebForm page, string loginId, string password = "pw1")
    {
        // The first post on the search page leads to the empty register form and the second
        // submits it, with organisation and menu group both set to 1.
        page.Get("CustomerUser/顧客ユーザSearch.aspx").Post("clbtn登録");
        return page.Post("clbtn登録", new()
        {
            ["txt顧客ユーザ_ログインID"] = loginId, ["txt顧客ユーザ_姓"] = "試験", ["txt顧客ユーザ_名"] = loginId,
            ["txt顧客ユーザ_姓カナ"] = "シケン", ["txt顧客ユーザ_名カナ"] = "タロウ", ["txt顧客ユーザ_メールアドレスPC"] = loginId + "@example.com",
            ["ddl顧客ユーザ_顧客組織ID"] = "1", ["ddl顧客ユーザ_メニューグループID"] = "1", ["txt顧客ユーザ_パスワード"] = password,
        });
    }

    /// <summary>Searches by login ID and opens the one user found.</summary>
    private static WebForm Open(WebForm page, string loginId)
    {
        page.Get("CustomerUser/顧客ユーザSearch.aspx").Post("clbtn検索", new() { ["txt顧客ユーザ_ログインID"] = loginId });
        // Opening requires exactly one hit, so the button posted next belongs to this user.
        Assert.Equal("1", page.Text("lbl顧客ユーザAllCount"));
        return page.Post("btn顧客ユーザID");
    }

    [Fact]
    public void RegisteredUserIsFoundAndCanLogIn()
    {
        string id = NewId();
        var page = Register(WebForm.LogIn("admin", "admin"), id);
        Assert.EndsWith("/顧客ユーザList.aspx", page.Url);
        Assert.Contains("登録しました。", page.Html);
        page.Get("CustomerUser/顧客ユーザSearch.aspx").Post("clbtn検索", new() { ["txt顧客ユーザ_ログインID"] = id });
        Assert.Equal("1", page.Text("lbl顧客ユーザAllCount"));
        Assert.True(page.Has("試験 " + id) && page.Has("一般"));
        Assert.EndsWith("/Top.aspx", WebForm.LogIn(id, "pw1").Url);
    }

    [Fact]
    public void DuplicateLoginIdIsRefused()
    {
        // The login ID "customer" is expected to exist already, so registration stays on the
        // register page with the duplicate message.
        var page = Register(WebForm.LogIn("admin", "admin"), "customer");
        Assert.EndsWith("/顧客ユーザRegister.aspx", page.Url);
        Assert.Contains("ログインIDは既に使われています。", page.Html);
    }

    [Fact]
    public void ModifyChangesPasswordOnlyWhenTyped()
    {
        string id = NewId();
        var page = Open(Register(WebForm.LogIn("admin", "admin"), id), id);
        // This first change leaves the password box empty, and the old password must still work
        // afterwards.
        page.Post("clbtn修正", new() { ["txt顧客ユーザ_姓"] = "変更" });
        Assert.Contains("修正しました。", page.Html);
        Assert.EndsWith("/Top.aspx", WebForm.LogIn(id, "pw1").Url);
        Open(page, id).Post("clbtn修正", new() { ["txt顧客ユーザ_パスワード"] = "pw2" });
        Assert.EndsWith("/Login.aspx", WebForm.LogIn(id, "pw1").Url);
        Assert.Equal("変更", Db.Exec($"SELECT 姓 FROM 顧客ユーザ WHERE ログインID = '{id}'"));
        Assert.EndsWith("/Top.aspx", WebForm.LogIn(id, "pw2").Url);
    }

    [Fact]
    public void LogInCountsFailuresAndSetsLastLogIn()
    {
        string id = NewId();
        Register(WebForm.LogIn("admin", "admin"), id);
        WebForm.LogIn(id, "wrong");
        WebForm.LogIn(id, "pw1");
        // After one wrong password and then a right one, the failure count stays at 1 and the last
        // login time is set; PostgreSQL prints the boolean as t.
        Assert.Equal("1|t", Db.Exec($"SELECT ログイン失敗回数, 最終ログイン日時 IS NOT NULL FROM 顧客ユーザ WHERE ログインID = '{id}'"));
    }

    [Fact]
    public void LockedUserIsRefusedAtLogIn()
    {
        string id = NewId();
        var page = Open(Register(WebForm.LogIn("admin", "admin"), id), id);
        // Setting the lock list to 1 alone is enough to refuse the right password.
        page.Post("clbtn修正", new() { ["crl顧客ユーザ_ロック$lst"] = "1" });
        Assert.EndsWith("/Login.aspx", WebForm.LogIn(id, "pw1").Url);
    }

    [Fact]
    public void DeletedUserIsGone()
    {
        string id = NewId();
        var page = Open(Register(WebForm.LogIn("admin", "admin"), id), id);
        page.Post("clbtn削除");
        Assert.Contains("削除しました。", page.Html);
        Assert.Equal("0", Db.Exec($"SELECT COUNT(*) FROM 顧客ユーザ WHERE ログインID = '{id}'"));
    }
}
