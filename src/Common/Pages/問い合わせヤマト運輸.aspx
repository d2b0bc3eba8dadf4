<%@ Page Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Pages.問い合わせヤマト運輸" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>お荷物問い合わせ (ヤマト運輸)</title>
</head>
<body>
    <%-- Posts the slip number to the carrier's inquiry form, whose address is the setting ヤマト運輸問い合わせURL. --%>
    <form id="form1" runat="server" action="<%$ AppSettings:ヤマト運輸問い合わせURL %>">
        <asp:HiddenField ID="number00" runat="server" Value="1" />
        <asp:HiddenField ID="number01" runat="server" />
        <asp:HiddenField ID="userid" runat="server" />
        <p>ヤマト運輸のお荷物問い合わせへ伝票番号を送ります。</p>
        <asp:Button ID="btn問い合わせ" runat="server" Text="問い合わせ" />
    </form>
</body>
</html>
