<%@ Page Language="C#" %>
<%-- Stand-in for the parcel inquiry of ヤマト運輸 (an outside host the inquiry page posts to): it answers with the slip number it received. --%>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>お荷物問い合わせ (stand-in)</title></head>
<body>
<p>お問い合わせ伝票番号: <span id="number01"><%= HttpUtility.HtmlEncode(Request.Form["number01"]) %></span></p>
</body>
</html>
