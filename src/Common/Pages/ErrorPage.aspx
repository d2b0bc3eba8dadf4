<%@ Page Language="C#" EnableSessionState="ReadOnly" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>お客様サイト</title></head>
<body>
    <p class="message-error">エラーが発生しました。お手数ですが、もう一度ログインしてやり直してください。</p>
    <p><a href="<%= ResolveUrl("~/Login.aspx") %>">ログイン画面へ</a></p>
</body>
</html>
