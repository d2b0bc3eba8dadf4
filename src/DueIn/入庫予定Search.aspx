<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.DueIn.入庫予定Search" Title="入庫予定検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫予定検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>入庫予定コード</th><td><asp:TextBox ID="txt入庫予定_入庫予定コード" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh入庫予定_仕入先ID" runat="server">
        <tr><th>仕入先</th><td><asp:DropDownList ID="ddl入庫予定_仕入先ID" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>予定日</th><td><fdate:MaskedDateBox ID="mdx入庫予定_予定日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx入庫予定_予定日To" runat="server" /></td></tr>
        <tr><th>ステータス</th><td><fcode:CodeDropDownList ID="cddl入庫予定_ステータス" runat="server" 名称種別コード="入庫予定ステータス" AppendBlank="true" /></td></tr>
        <asp:PlaceHolder ID="plh入庫予定_入庫予定明細_商品_カテゴリID" runat="server">
        <tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl入庫予定_入庫予定明細_商品_カテゴリID" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt入庫予定_入庫予定明細_商品_商品コード" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt入庫予定_入庫予定明細_商品_商品名" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt入庫予定_入庫予定明細_商品_JANコード" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
