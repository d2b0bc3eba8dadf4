<%@ WebHandler Language="C#" Class="YamatoTracking" %>
// Stand-in for the parcel inquiry of the carrier ヤマト運輸 (an outside host that the inquiry page posts to):
// it answers with the slip number it received.
using System.Web;

public class YamatoTracking : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/html";
        context.Response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>お荷物問い合わせ</title></head><body><p>伝票番号 <span id=\"number01\">"
            + HttpUtility.HtmlEncode(context.Request.Form["number01"]) + "</span> のお荷物をお調べしました。</p></body></html>");
    }
}
