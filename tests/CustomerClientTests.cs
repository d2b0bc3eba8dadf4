/*
 * Tests the customer organisation tree page. A unit is chosen by clicking its caption in the tree,
 * and a popup panel is opened to add, copy or modify it. Results are checked in the page HTML and
 * in the 顧客組織 table, where Row gives the chosen columns of the named unit joined by '|', or an
 * empty string when there is none.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests;

public class CustomerClientTests
{
    private static WebForm Select(WebForm page, string caption) => page.Click(caption);

    /// <summary>Whether the popup panel renders as a browser shows it (without display:none).</summary>
    private static bool Shown(WebForm page) => !Regex.Match(page.Html, "<div[^>]*id=\"[^\"]*pnl顧客組織\"[^>]*>").Value.Contains("display:none");

    /// <summary>Adds a unit under the node with the caption, filling the form or copying the selected unit.</summary>
    private static WebForm Add(WebForm page, string parent, string name, bool copy = false)
    {
        Select(page, parent).Post("clbtn登録ポップアップ");
        Assert.True(Shown(page));
        // Copy fills the form from the selected unit, so only code and name are typed and the
        // address and phone come from that unit.
        if (copy) page.Post("clbtnコピー");
        var fields = new Dictionary<string, string> { ["txt顧客組織_組織コード"] = name, ["txt顧客組織_組織名"] = name };
        if (!copy) { fields["txt顧客組織_住所1"] = "東京都千代田区"; fields["txt顧客組織_電話番号"] = "03-0000-0000"; }
        return page.Post("clbtn登録", fields);
    }

    private static string Row(string name, string columns) => Db.Exec($"SELECT {columns} FROM 顧客組織 WHERE 組織名 = '{name}'");

    private static WebForm Page() => WebForm.LogIn("admin", "admin").Get("CustomerClient/顧客組織List.aspx");

    [Fact]
    public void TreeShowsUnitsUnderTheTop()
    {
        var page = Page();
        // Newlines are removed so the pattern can span lines; トップ must come before 本社.
        Assert.Matches("トップ</a>.*本社</a>", page.Html.Replace("\n", ""));
        Assert.Contains("display:none", page.Html);
    }

    [Fact]
    public void UnitAddedAtTheRootAndUnderAUnitCopiedFromIt()
    {
        string a = "o" + Guid.NewGuid().ToString("N")[..8], b = a + "b";
        var page = Add(Page(), "トップ", a);
        Assert.Contains("登録しました。", page.Html);
        Assert.Equal("|1|東京都千代田区", Row(a, "coalesce(親組織ID, ''), 階層, 住所1"));
        Add(page, a, b, copy: true);
        // The copy gets parent a, level 2 and display order 1, and it also gets a's address and
        // phone although neither was typed.
        Assert.Equal($"{Row(a, "顧客組織ID")}|2|1|東京都千代田区|03-0000-0000", Row(b, "親組織ID, 階層, 表示順, 住所1, 電話番号"));
        Assert.Contains(b + "</a>", page.Html);
        // The close button is posted as a partial update of the panel's update panel, after which
        // the panel must be hidden again.
        Select(page, b).Post("clbtn登録ポップアップ").Post("btn閉じる", partial: "upnl顧客組織");
        Assert.False(Shown(page));
    }

    [Fact]
    public void UnitModifiedKeepsItsPlace()
    {
        string a = "o" + Guid.NewGuid().ToString("N")[..8];
        var page = Add(Page(), "トップ", a);
        string place = Row(a, "階層, 表示順");
        Select(page, a).Post("clbtn修正ポップアップ");
        Assert.Equal(a, page.Fields().First(f => f.Key.EndsWith("txt顧客組織_組織コード")).Value);
        page.Post("clbtn修正", new() { ["txt顧客組織_組織名"] = a + "x" });
        Assert.Contains("修正しました。", page.Html);
        Assert.Equal(place, Row(a + "x", "階層, 表示順"));
    }

    [Fact]
    public void UnitDeleted()
    {
        string a = "o" + Guid.NewGuid().ToString("N")[..8];
        var page = Add(Page(), "トップ", a);
        Select(page, a).Post("clbtn削除");
        Assert.Contains("削除しました。", page.Html);
        Assert.Equal("", Row(a, "1"));
    }

    [Fact]
    public void ReorderingSwapsSiblings()
    {
        string p = "o" + Guid.NewGuid().ToString("N")[..8];
        var page = Add(Page(), "トップ", p);
        // p3 sits under p2, so p3 moves along with p2 in the tree.
        Add(page, p, p + "1"); Add(page, p, p + "2"); Add(page, p + "2", p + "3");
        Select(page, p + "2").Post("clbtn上へ");
        // After p2 moves up, p1 and p2 swap orders 1 and 2, while p3 keeps order 1 among p2's
        // children.
        Assert.Equal("2|1|1", $"{Row(p + "1", "表示順")}|{Row(p + "2", "表示順")}|{Row(p + "3", "表示順")}");
        Assert.Matches($"{p}2</a>.*{p}3</a>.*{p}1</a>", page.Html.Replace("\n", ""));
        Select(page, p + "2").Post("clbtn下へ");
        Assert.Equal("1|2", $"{Row(p + "1", "表示順")}|{Row(p + "2", "表示順")}");
    }
}
