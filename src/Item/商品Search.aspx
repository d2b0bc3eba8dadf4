<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Item.商品Search" Title="商品検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>商品コード</th><td><asp:TextBox ID="txt商品_商品コード" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh商品_カテゴリID" runat="server">
        <tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl商品_カテゴリID" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>商品名</th><td><asp:TextBox ID="txt商品_商品名" runat="server" /></td></tr>
        <tr><th>商品名カナ</th><td><asp:TextBox ID="txt商品_商品名カナ" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh商品_仕入先ID" runat="server">
        <tr><th>仕入先</th><td><asp:DropDownList ID="ddl商品_仕入先ID" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>型番</th><td><asp:TextBox ID="txt商品_型番" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt商品_JANコード" runat="server" /></td></tr>
        <tr><th>表示</th><td><asp:CheckBox ID="chk商品_表示" runat="server" Text="非表示も含める" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
