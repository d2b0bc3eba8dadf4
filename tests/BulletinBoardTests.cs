/*
 * Drives the bulletin board pages as the admin user through WebForm. Posts are registered through
 * the list page's form and found again by matching their title in the list HTML. They are then
 * sorted, paged, modified and deleted, with Db used to seed rows and to check what was stored.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class BulletinBoardTests
{
    /// <summary>
    /// Eight hex characters from a new GUID, appended to titles so they differ from posts stored by
    /// other tests or runs.
    /// </summary>
    static string Unique() => Guid.NewGuid().ToString("N")[..8];

    static WebForm Register(string title, string start = null, string end = null)
    {
        // The first post of the register button moves from the list to the empty form, and the
        // second submits it; the default dates run from today to a week ahead, so the post is
        // current.
        var page = WebForm.LogIn("admin", "admin").Get("BulletinBoard/掲示板List.aspx").Post("clbtn登録");
        return page.Post("clbtn登録", new()
        {
            ["txt掲示板_タイトル名"] = title, ["cddl掲示板_重要度$lst"] = "高",
            ["mdx掲示板_掲載開始日"] = start ?? DateTime.Today.ToString("yyyy/MM/dd"),
            ["mdx掲示板_掲載終了日"] = end ?? DateTime.Today.AddDays(7).ToString("yyyy/MM/dd"), ["txa掲示板_コメント"] = "本文" + title,
        });
    }

    // Opens the post with the title from the list (its ID link in the row).
    static WebForm Open(WebForm list, string title)
    {
        // Finds the postback link in the cell just before the one holding the title, where the
        // quotes around its target are HTML-encoded as &#39;; the capture is the control name
        // posted as the event target.
        var m = Regex.Match(list.Html, $"__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">[^<]*</a></td><td>{title}<");
        Assert.True(m.Success);
        return list.Post(eventTarget: m.Groups[1].Value);
    }

    [Fact]
    public void RegisteredPostIsListedAndShownOnTheTopPageWhileCurrent()
    {
        string title = "掲示" + Unique(), future = "未来" + Unique();
        var list = Register(title);
        Assert.EndsWith("/掲示板List.aspx", list.Url);
        Assert.True(list.Has("登録しました。"));
        Assert.True(list.Has(title));
        // Starts three days ahead, so it must stay off the top page while the first post's body
        // shows there.
        Register(future, DateTime.Today.AddDays(3).ToString("yyyy/MM/dd"));
        var top = list.Get("Top.aspx");
        Assert.True(top.Has("本文" + title));
        Assert.False(top.Has(future));
    }

    [Fact]
    public void ListSortsByTheClickedColumn()
    {
        string a = "A" + Unique(), z = "Z" + Unique();
        Register(z);
        var list = Register(a);
        Assert.True(list.Html.IndexOf(a) < list.Html.IndexOf(z));
        var header = Regex.Match(list.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\">タイトル名<");
        list.Post(eventTarget: header.Groups[1].Value, eventArgument: header.Groups[2].Value);
        // The same sort postback is sent twice, and the order is checked only after the second,
        // when Z must come before A.
        list.Post(eventTarget: header.Groups[1].Value, eventArgument: header.Groups[2].Value);
        Assert.True(list.Html.IndexOf(z) < list.Html.IndexOf(a));
    }

    [Fact]
    public void ListShowsTheLastPostOnTheNextPage()
    {
        string u = Unique();
        // Seeds 21 posts numbered 00 to 20 straight into the table, and the one numbered 00 is
        // expected only after moving to page 2.
        Db.Exec($"INSERT INTO 掲示板 (掲示板ID, タイトル名) SELECT '0{u}' || lpad(n::text, 2, '0'), 'P{u}' || lpad(n::text, 2, '0') FROM generate_series(0, 20) n");
        var list = WebForm.LogIn("admin", "admin").Get("BulletinBoard/掲示板List.aspx");
        Assert.False(list.Has($"P{u}00"));
        var pager = Regex.Match(list.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">2</a>");
        list.Post(eventTarget: pager.Groups[1].Value);
        Assert.True(list.Has($"P{u}00"));
    }

    [Fact]
    public void PostIsModifiedAndDeleted()
    {
        string title = "修正" + Unique();
        var page = Open(Register(title), title);
        Assert.Equal(title, page.Fields().First(f => f.Key.EndsWith("txt掲示板_タイトル名")).Value);
        Assert.Equal("高", page.Fields().First(f => f.Key.EndsWith("cddl掲示板_重要度$lst")).Value);
        page.Post("clbtn修正", new() { ["txt掲示板_タイトル名"] = title + "後" });
        Assert.True(page.Has("修正しました。"));
        page = Open(page, title + "後").Post("clbtn削除");
        Assert.True(page.Has("削除しました。"));
        // The LIKE prefix matches both the first and the changed title, so any leftover row makes
        // the count non-zero.
        Assert.Equal("0", Db.Exec($"SELECT count(*) FROM 掲示板 WHERE タイトル名 LIKE '{title}%'"));
    }

    [Fact]
    public void EmptyTitleIsNotRegistered()
    {
        var page = Register("");
        Assert.EndsWith("/掲示板Register.aspx", page.Url);
        Assert.True(page.Has("エラーがあります"));
    }
}
