<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Warehousing.入庫Search" Title="入庫検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl商品_カテゴリID" runat="server" /></td></tr>
        <tr><th>入庫日</th><td><fdate:MaskedDateBox ID="mdx入庫_入庫日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx入庫_入庫日To" runat="server" /></td></tr>
        <tr><th>仕入先</th><td><asp:DropDownList ID="ddl入庫_入庫予定_仕入先ID" runat="server" /></td></tr>
        <tr><th>納品番号</th><td><asp:TextBox ID="txt入庫_納品番号" runat="server" /></td></tr>
        <tr><th>ステータス</th><td><fcode:CodeDropDownList ID="cddl入庫_ステータス" runat="server" 名称種別コード="入庫ステータス" AppendBlank="true" /></td></tr>
        <tr><th>入庫予定コード</th><td><asp:TextBox ID="txt入庫_入庫予定_入庫予定コード" runat="server" /></td></tr>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt入庫_入庫明細_商品_商品コード" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt入庫_入庫明細_商品_商品名" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt入庫_入庫明細_商品_型番" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt入庫_入庫明細_商品_JANコード" runat="server" /></td></tr>
        <tr><th>イレギュラー区分</th><td><fcode:CodeDropDownList ID="cddlイレギュラー区分" runat="server" 名称種別コード="イレギュラー区分" AppendBlank="true" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
