<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.InOutGarsavo.受払Search" Title="受払検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>受払検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>受払区分</th><td><fcode:CodeDropDownList ID="cddl受払_受払区分" runat="server" 名称種別コード="受払区分" AppendBlank="true" /></td></tr>
        <tr><th>受払日</th><td><fdate:MaskedDateBox ID="mdx受払_受払日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx受払_受払日To" runat="server" /></td></tr>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt受払_商品_商品コード" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt受払_商品_型番" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt受払_商品_商品名" runat="server" /></td></tr>
        <tr><th>副題名</th><td><asp:TextBox ID="txt受払_商品_商品JASC_副題名" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
