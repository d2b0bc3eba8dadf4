/*
 * End-to-end tests of the system-settings screens, driven over HTTP through WebForm. Register logs
 * in, opens the register form and posts a new setting, while Search and Open post from whatever
 * page they are given. Each WebForm Get or Post updates and returns the same object, so a test's
 * page variable holds the latest response even when a return value is ignored. A GUID fragment
 * keeps codes and names unique across runs.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class SystemSettingTests
{
    static WebForm Search(WebForm page, string category, string code, string name = "") => page.Post("clbtn検索", new()
    {
        ["cddlシステム設定_システム設定カテゴリ$lst"] = category, ["txtシステム設定_システム設定コード"] = code, ["txtシステム設定_システム設定名"] = name,
    });

    static WebForm Open(WebForm list, string code)
    {
        // Finds the grid link whose text is exactly the code and captures __doPostBack's first
        // argument, which appears between HTML-encoded quotes.
        var link = Regex.Match(list.Html, $"__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">{code}<");
        return list.Post(eventTarget: link.Groups[1].Value);
    }

    static WebForm Register(string code, string name)
    {
        // Each call logs in on a new WebForm, so every registration has its own cookie session.
        var page = WebForm.LogIn("admin", "admin").Get("SystemSetting/システム設定SearchList.aspx").Post("clbtn登録");
        return page.Post("clbtn登録", new()
        {
            ["txtシステム設定_システム設定コード"] = code, ["cddlシステム設定_システム設定カテゴリ$lst"] = "システム",
            ["txtシステム設定_システム設定名"] = name, ["txtシステム設定_設定値1"] = "値" + code,
        });
    }

    [Fact]
    public void RegisteredSettingIsFoundByCategoryCodeAndName()
    {
        string u = Guid.NewGuid().ToString("N")[..8];
        var page = Register("S" + u, "設定" + u);
        Assert.True(page.Has("登録しました。"));
        // The code field gets the eight characters without the S prefix, so the test expects a
        // part of a code to match.
        Assert.Equal("1", Search(page, "システム", u).Text("lblシステム設定AllCount"));
        Assert.True(page.Has("値S" + u));
        Assert.Equal("1", Search(page, "", "", "設定" + u).Text("lblシステム設定AllCount"));
        // Only the category changes, and the empty result is read from page, which this search
        // updated.
        Search(page, "表示", u);
        Assert.True(page.Has("データがありません") && !page.Has("値S" + u));
    }

    [Fact]
    public void SettingIsModifiedAndDeleted()
    {
        string code = "M" + Guid.NewGuid().ToString("N")[..8];
        var page = Open(Search(Register(code, "設定"), "", code), code);
        Assert.Equal(code, page.Text("lblシステム設定_システム設定コード"));
        page.Post("clbtn修正", new() { ["txtシステム設定_設定値1"] = "新" + code });
        Assert.True(page.Has("修正しました。") && page.Has("新" + code));
        Open(page, code).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        // Deletion is confirmed in the database itself; Db.Exec returns psql's trimmed count.
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM システム設定 WHERE システム設定コード = '{code}'"));
    }

    [Fact]
    public void ChangedInquiryShowsOnTheTopPageWithoutRestart()
    {
        string text = "お問い合わせは 03-0000-0000 まで " + Guid.NewGuid().ToString("N")[..8];
        var page = WebForm.LogIn("admin", "admin").Get("SystemSetting/システム設定SearchList.aspx");
        Open(Search(page, "", "お問い合わせ"), "お問い合わせ").Post("clbtn修正", new() { ["txaシステム設定_備考"] = text });
        Assert.Equal(text, page.Get("Top.aspx").Text("lblお問い合わせ"));
    }

    [Fact]
    public void EmptyCodeIsNotRegistered()
    {
        var page = Register("", "設定");
        Assert.EndsWith("/システム設定Register.aspx", page.Url);
        Assert.True(page.Has("エラーがあります"));
    }
}
