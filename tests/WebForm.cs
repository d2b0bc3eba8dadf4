using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

namespace Tests;

/// <summary>
/// What a browser without scripts does with a WebForms page: GET it, keep cookies, post the form back
/// with its hidden and input fields, changed fields and the clicked button, follow redirects.
/// </summary>
public class WebForm
{
    public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090/";
    private readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
    {
        // A current browser's name, so that the site renders and reads its forms as it does for one.
        DefaultRequestHeaders = { { "User-Agent", "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36" } },
    };

    public string Url { get; private set; } = "";
    public string Html { get; private set; } = "";
    public byte[] Bytes { get; private set; }

    public WebForm Get(string path)
    {
        return Read(client.GetAsync(new Uri(new Uri(Site), path)).Result);
    }

    /// <summary>
    /// Posts the form (to its action): its fields, the changes (by the end of the field's name), and the button (by the end of its name);
    /// with a file (the file input's ID, a file name, the bytes), or two, as multipart/form-data;
    /// or as the browser's script posts a button inside an UpdatePanel (the end of the panel's ID), reading the partial answer.
    /// </summary>
    public WebForm Post(string button = null, Dictionary<string, string> changes = null, string eventTarget = null, string eventArgument = "",
        (string Input, string Name, byte[] Data)? file = null, (string Input, string Name, byte[] Data)? file2 = null, string partial = null)
    {
        var fields = Fields();
        foreach (var change in changes ?? new())
        {
            string name = fields.Keys.FirstOrDefault(k => k == change.Key || k.EndsWith("$" + change.Key))
                ?? Regex.Matches(Html, "name=\"([^\"]*\\$" + Regex.Escape(change.Key) + ")\"").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).FirstOrDefault() // an unchecked box
                ?? throw new ArgumentException($"No field {change.Key} in {Url}");
            fields[name] = change.Value;
        }
        if (button != null)
        {
            var m = Regex.Match(Html, $"<input[^>]*type=\"submit\"[^>]*name=\"([^\"]*\\$?{Regex.Escape(button)})\"[^>]*value=\"([^\"]*)\"");
            if (!m.Success) throw new ArgumentException($"No button {button} in {Url}");
            fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value);
            if (partial != null)
            {
                string manager = Regex.Match(Html, @"PageRequestManager\._initialize\('([^']*)'").Groups[1].Value;
                fields[manager] = Regex.Match(Html, $@"'t([^']*\${Regex.Escape(partial)})'").Groups[1].Value + "|" + WebUtility.HtmlDecode(m.Groups[1].Value);
                fields["__ASYNCPOST"] = "true";
            }
        }
        if (eventTarget != null)
        {
            fields["__EVENTTARGET"] = eventTarget;
            fields["__EVENTARGUMENT"] = eventArgument;
        }
        HttpContent content = new FormUrlEncodedContent(fields);
        if (file != null)
        {
            // Written by hand, as a browser sends it: the names as UTF-8 text.
            string boundary = Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            void Write(string text) => body.Write(Encoding.UTF8.GetBytes(text));
            foreach (var field in fields) Write($"--{boundary}\r\nContent-Disposition: form-data; name=\"{field.Key}\"\r\n\r\n{field.Value}\r\n");
            foreach (var (input, fileName, data) in new[] { file, file2 }.OfType<(string, string, byte[])>())
            {
                string name = WebUtility.HtmlDecode(Regex.Match(Html, $"type=\"file\" name=\"([^\"]*\\${Regex.Escape(input)})\"").Groups[1].Value);
                Write($"--{boundary}\r\nContent-Disposition: form-data; name=\"{name}\"; filename=\"{fileName}\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                body.Write(data);
                Write("\r\n");
            }
            Write($"--{boundary}--\r\n");
            content = new ByteArrayContent(body.ToArray());
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/form-data; boundary=" + boundary);
        }
        var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"");
        var request = new HttpRequestMessage(HttpMethod.Post, action.Success ? new Uri(new Uri(Url), WebUtility.HtmlDecode(action.Groups[1].Value)) : new Uri(Url)) { Content = content };
        if (partial != null) request.Headers.Add("X-MicrosoftAjax", "Delta=true");
        return Read(client.SendAsync(request).Result);
    }

    private WebForm Read(HttpResponseMessage response)
    {
        Url = response.RequestMessage!.RequestUri!.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        Bytes = response.Content.ReadAsByteArrayAsync().Result;
        return this;
    }

    /// <summary>The form's fields as a browser would send them (checked boxes, selected options, text).</summary>
    public Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
        {
            string a = m.Groups[1].Value;
            string name = Attr(a, "name"), type = Attr(a, "type") ?? "text";
            if (name == null || type is "submit" or "button" or "image" or "file") continue;
            if (type is "checkbox" or "radio" && !a.Contains("checked")) continue;
            fields[name] = Attr(a, "value") ?? (type == "checkbox" ? "on" : "");
        }
        foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
        {
            string name = Attr(m.Groups[1].Value, "name");
            var selected = Regex.Match(m.Groups[2].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"");
            var first = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
            if (name != null) fields[name] = WebUtility.HtmlDecode((selected.Success ? selected : first).Groups[1].Value);
        }
        foreach (Match m in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
        {
            string name = Attr(m.Groups[1].Value, "name");
            if (name != null) fields[name] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        }
        return fields;
    }

    private static string Attr(string attributes, string name)
    {
        var m = Regex.Match(attributes, $"\\b{name}=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>The text of the element whose id ends with the ID (a label's span, a cell...).</summary>
    public string Text(string id)
    {
        var m = Regex.Match(Html, $"<(\\w+)[^>]*id=\"[^\"]*{Regex.Escape(id)}\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
        return m.Success ? WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", "")).Trim() : null;
    }

    public bool Has(string text) => WebUtility.HtmlDecode(Html).Contains(text);

    /// <summary>Follows the script link (menu item, grid row, sort header, pager, tree node) with the text, as a click on it does.</summary>
    public WebForm Click(string text)
    {
        var m = Regex.Match(WebUtility.HtmlDecode(Html),
            $"(?:__doPostBack\\('([^']*)','([^']*)'\\)|WebForm_DoPostback\\(\"([^\"]*)\",\"([^\"]*)\"[^)]*\\))\"[^>]*>{Regex.Escape(text)}</a>");
        if (!m.Success) throw new ArgumentException($"No link {text} in {Url}");
        int g = m.Groups[1].Success ? 1 : 3;
        return Post(eventTarget: m.Groups[g].Value, eventArgument: m.Groups[g + 1].Value.Replace(@"\\", @"\"));
    }

    /// <summary>Logs in through Login.aspx.</summary>
    public static WebForm LogIn(string loginId, string password)
    {
        var form = new WebForm().Get("Login.aspx");
        return form.Post("cbtnログイン", new() { ["txtログインID"] = loginId, ["txtパスワード"] = password });
    }
}

/// <summary>Rows the warehouse side records, written straight into the test database.</summary>
public static class Db
{
    public static string Exec(string sql)
    {
        var psi = new ProcessStartInfo("psql", $"-h 127.0.0.1 -U logistics -d {Environment.GetEnvironmentVariable("TEST_DB") ?? "logistics_test"} -qAt -v ON_ERROR_STOP=1 -c \"{sql.Replace("\"", "\\\"")}\"")
        { RedirectStandardOutput = true, RedirectStandardError = true };
        psi.Environment["PGPASSWORD"] = "logistics";
        using var p = Process.Start(psi)!;
        string output = p.StandardOutput.ReadToEnd();
        string error = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new InvalidOperationException(error);
        return output.Trim();
    }
}
