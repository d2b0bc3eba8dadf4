<%@ Page Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Pages.OrderInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>ご注文情報</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblTitle" runat="server" Text="ご注文情報" /></h1>
        <asp:Label ID="lbl注文情報" runat="server" />
    </form>
</body>
</html>
