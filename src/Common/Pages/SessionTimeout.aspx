<%@ Page Language="C#" EnableSessionState="ReadOnly" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>お客様サイト</title></head>
<body>
    <p class="message-error">セッションの有効期限が切れました。もう一度ログインしてください。</p>
    <p><a href="<%= ResolveUrl("~/Login.aspx") %>">ログイン画面へ</a></p>
</body>
</html>
