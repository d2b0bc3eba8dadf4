/*
 * Takes a keyword through register, list, modify and delete on the pages, and checks that a
 * non-numeric order or an empty name stays on the register page with an error.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class ItemKeywordTests
{
    static WebForm Register(string name, string order)
    {
        var page = WebForm.LogIn("admin", "admin").Get("ItemKeyword/商品キーワードList.aspx").Post("clbtn登録");
        return page.Post("clbtn登録", new() { ["txt商品キーワード_商品キーワード名"] = name, ["txt商品キーワード_表示順"] = order });
    }

    [Fact]
    public void KeywordIsRegisteredListedModifiedAndDeleted()
    {
        string name = "KW" + Guid.NewGuid().ToString("N")[..8];
        var list = Register(name, "1");
        Assert.True(list.Has("登録しました。"));
        // The grid link's href is an HTML-encoded __doPostBack call. The group takes its event
        // target from between the &#39; quotes, and the trailing < ties it to the link whose text
        // is exactly the name.
        var link = Regex.Match(list.Html, $"__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">{name}<");
        var page = list.Post(eventTarget: link.Groups[1].Value);
        Assert.EndsWith("/商品キーワードModify.aspx", page.Url);
        page.Post("clbtn修正", new() { ["txt商品キーワード_商品キーワード名"] = name + "X", ["txt商品キーワード_表示順"] = "2" });
        Assert.True(page.Has("修正しました。") && page.Has(name + "X"));
        link = Regex.Match(page.Html, $"__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">{name}X<");
        page.Post(eventTarget: link.Groups[1].Value).Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        // LIKE name% also catches the renamed name + X, so 0 proves the row is gone.
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 商品キーワード WHERE 商品キーワード名 LIKE '{name}%'"));
    }

    [Theory]
    [InlineData("KW", "abc")]
    [InlineData("", "1")]
    public void NonNumericOrderOrEmptyNameIsNotRegistered(string name, string order)
    {
        var page = Register(name, order);
        Assert.EndsWith("/商品キーワードRegister.aspx", page.Url);
        Assert.True(page.Has("エラーがあります"));
    }
}
