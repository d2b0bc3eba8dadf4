/*
 * Covers login, the top page, the menu built from the database, log-off and error handling. Tests
 * log in with fixed accounts and read labels by id. The top-page figures are checked as
 * differences between a page loaded before and one loaded after inserting rows, so existing data
 * does not affect them. The assembly attribute turns off parallel runs for the whole test
 * assembly, so those before-and-after loads and the site started by the last test do not overlap
 * other tests.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

public class ShellTests
{
    [Fact]
    public void OperatorLogsInToTopPageWithCompanyAndUserName()
    {
        var page = WebForm.LogIn("admin", "admin");
        Assert.EndsWith("/Top.aspx", page.Url);
        Assert.Equal("サンプル倉庫株式会社", page.Text("lbl顧客名"));
        Assert.Equal("運用 太郎", page.Text("lblユーザ名"));
    }

    [Fact]
    public void CustomerUserIsGreetedWithSama()
    {
        var page = WebForm.LogIn("customer", "customer");
        Assert.Equal("サンプル商事株式会社", page.Text("lbl顧客名"));
        Assert.Equal("顧客 花子 様", page.Text("lblユーザ名"));
    }

    [Fact]
    public void WrongPasswordShowsFailureAndOpensNoSession()
    {
        var page = WebForm.LogIn("admin", "wrong");
        Assert.EndsWith("/Login.aspx", page.Url);
        Assert.Contains("ログインに失敗しました。", page.Text("lblMessage"));
        // A session-protected page requested after the failed login goes to SessionTimeout.aspx,
        // showing no session was opened.
        Assert.EndsWith("/Common/Pages/SessionTimeout.aspx", page.Get("Top.aspx").Url);
    }

    [Fact]
    public void EmptyLoginIdIsStoppedByTheRequiredValidator()
    {
        var page = WebForm.LogIn("", "admin");
        Assert.EndsWith("/Login.aspx", page.Url);
        Assert.Contains("ログインIDを入力してください。", page.Text("vreqログインID"));
        Assert.EndsWith("/Common/Pages/SessionTimeout.aspx", page.Get("Top.aspx").Url);
    }

    [Fact]
    public void TopPageCountsLastMonthAndYesterdayButNotOtherDays()
    {
        // First day of the month before the current one.
        var lastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
        int Number(WebForm p, string id) => int.Parse(p.Text(id).Replace(",", ""));
        var before = WebForm.LogIn("admin", "admin");
        string id = Guid.NewGuid().ToString("N");
        // Creates one product and order line, plus three shipments: a on the first of last month
        // (3 pieces), b yesterday at 23:00 (5) and c on the day before last month (7). It also
        // adds receipts of 4 and 6 yesterday, 9 today, and one order in 入庫待ち.
        Db.Exec($"INSERT INTO 商品 (商品ID, 商品コード, 在庫管理) VALUES ('{id}', '{id}', 'する');"
            + $"INSERT INTO 注文明細 (注文明細ID, 注文ID, 商品ID) VALUES ('{id}', '{id}', '{id}');"
            + $"INSERT INTO 出荷 (出荷ID, 出荷日) VALUES ('{id}a', '{lastMonth:yyyy-MM-dd} 10:00'), ('{id}b', '{DateTime.Today.AddDays(-1):yyyy-MM-dd} 23:00'), ('{id}c', '{lastMonth.AddDays(-1):yyyy-MM-dd}');"
            + $"INSERT INTO 出荷明細 (出荷明細ID, 出荷ID, 注文明細ID, 数量) VALUES ('{id}a', '{id}a', '{id}', 3), ('{id}b', '{id}b', '{id}', 5), ('{id}c', '{id}c', '{id}', 7);"
            + $"INSERT INTO 入庫 (入庫ID, 入庫日) VALUES ('{id}', '{DateTime.Today.AddDays(-1):yyyy-MM-dd}'), ('{id}t', '{DateTime.Today:yyyy-MM-dd}');"
            + $"INSERT INTO 入庫明細 (入庫明細ID, 入庫ID, 商品ID, 数量) VALUES ('{id}1', '{id}', '{id}', 4), ('{id}2', '{id}', '{id}', 6), ('{id}3', '{id}t', '{id}', 9);"
            + $"INSERT INTO 注文 (注文ID, ステータス) VALUES ('{id}', '入庫待ち');");
        var after = WebForm.LogIn("admin", "admin");

        // Only shipment a falls in last month, giving +1 and +3. Yesterday gains b's 5 pieces, and
        // yesterday's receipts are one product with 4+6=10 pieces. Today's 9 and shipment c are
        // left out.
        Assert.Equal(1, Number(after, "lbl出荷情報_先月分_件数") - Number(before, "lbl出荷情報_先月分_件数"));
        Assert.Equal(3, Number(after, "lbl出荷情報_先月分_ピース数") - Number(before, "lbl出荷情報_先月分_ピース数"));
        Assert.Equal(5, Number(after, "lbl出荷情報_昨日分_ピース数") - Number(before, "lbl出荷情報_昨日分_ピース数"));
        Assert.Equal(1, Number(after, "lbl入庫情報_昨日分_アイテム数") - Number(before, "lbl入庫情報_昨日分_アイテム数"));
        Assert.Equal(10, Number(after, "lbl入庫情報_昨日分_ピース数") - Number(before, "lbl入庫情報_昨日分_ピース数"));
        Assert.Matches("入庫待ちの注文が[0-9]+件あります。", after.Text("lbl欠品メッセージ"));
        Assert.Equal(DateTime.Today.AddDays(-1).ToString("(yyyy/MM/dd)"), after.Text("lbl出荷情報_昨日分"));
    }

    [Fact]
    public void TopPageShowsInquiryLinksAndBoardAndHidesExpiredPosts()
    {
        string title = "期限切れ" + Guid.NewGuid().ToString("N")[..8];
        // The post's display window ended long before today, so the board must not show it.
        Db.Exec($"INSERT INTO 掲示板 (掲示板ID, タイトル名, 掲載開始日, 掲載終了日) VALUES ('{title}', '{title}', '2020-01-01', '2020-12-31')");
        var page = WebForm.LogIn("admin", "admin");
        Assert.Contains("03-0000-0000", page.Text("lblお問い合わせ"));
        Assert.True(page.Has("郵便番号検索"));
        Assert.True(page.Has("サイト開設のお知らせ"));
        Assert.False(page.Has(title));
    }

    [Fact]
    public void MenuComesFromTheDatabaseAndGoesToTheChosenPage()
    {
        string id = Guid.NewGuid().ToString("N")[..8];
        // A submenu under top menu '1' whose URL carries the id, so the landing URL shows which
        // entry was followed.
        Db.Exec($"INSERT INTO メニュー (メニューID, メニュー名, URL) VALUES ('{id}', '{id}', '~/Top.aspx?menu={id}');"
            + $"INSERT INTO サブメニュー (サブメニューID, トップメニューID, サブメニュー名, メニューID, 表示順) VALUES ('{id}', '1', 'テスト{id}', '{id}', 99)");
        var page = WebForm.LogIn("admin", "admin").Click("テスト" + id);
        Assert.EndsWith($"/Top.aspx?menu={id}", page.Url);
    }

    [Fact]
    public void LogOffReturnsToLoginAndEndsTheSession()
    {
        var page = WebForm.LogIn("admin", "admin").Post("coolbtnログオフ");
        Assert.EndsWith("/Login.aspx", page.Url);
        Assert.EndsWith("/Common/Pages/SessionTimeout.aspx", page.Get("Top.aspx").Url);
    }

    [Fact]
    public void AnErrorInAPageShowsTheErrorPageAndIsLogged()
    {
        var page = WebForm.LogIn("admin", "admin");
        var fields = page.Fields();
        // A broken __VIEWSTATE makes the postback fail. It is sent through a new HttpClient that
        // carries no cookies from the login.
        fields["__VIEWSTATE"] = "broken";
        var response = new HttpClient().PostAsync(page.Url, new FormUrlEncodedContent(fields)).Result;
        Assert.Contains("エラーが発生しました。", response.Content.ReadAsStringAsync().Result);
        // An unset SITE_DIR leaves the log path relative.
        string log = Path.Combine(Environment.GetEnvironmentVariable("SITE_DIR") ?? "", "App_Data/log/error.log");
        Assert.Contains("FATAL", File.ReadAllText(log));
    }

    [Fact]
    public void AFailedStartShowsTheSystemErrorPageToLaterRequestsAndIsLogged()
    {
        // A copy of the site against a database that does not exist, served on the next port (its first request fails with the start).
        string site = Environment.GetEnvironmentVariable("SITE_DIR")!, copy = site + "-failed", root = Path.GetFullPath(Path.Combine(site, "../.."));
        // The copy is served on the port after the main site's.
        int port = new Uri(WebForm.Site).Port + 1;
        // The script copies the site without App_Data and points its connection string at
        // logistics_none. It serves the copy, fetches Login.aspx once, then stops it. The curl
        // output is read from the process's standard output.
        var psi = new System.Diagnostics.ProcessStartInfo("bash", ["-c", $". '{root}/scripts/common.sh'; rm -rf '{copy}'; cp -r '{site}' '{copy}'; rm -rf '{copy}/App_Data';"
            + $" sed -i 's/Database=[a-z_]*;/Database=logistics_none;/' '{copy}/Web.config'; serve '{copy}' {port} && curl -s http://127.0.0.1:{port}/Login.aspx; stop_serving {port}"])
        { RedirectStandardOutput = true };
        using var bash = System.Diagnostics.Process.Start(psi)!;
        // Reading the whole output before WaitForExit keeps the child from blocking on a full
        // pipe.
        string page = bash.StandardOutput.ReadToEnd();
        bash.WaitForExit();
        Assert.Contains("システムを開始できませんでした", page);
        // The copy starts without App_Data, so its error log holds only what this run wrote, which
        // must name the missing database.
        Assert.Contains("logistics_none", File.ReadAllText(Path.Combine(copy, "App_Data/log/error.log")));
    }
}
