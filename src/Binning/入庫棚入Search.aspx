<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Binning.入庫棚入Search" Title="入庫棚入検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫棚入検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl棚入日別状態別入庫集計_商品_カテゴリID" runat="server" /></td></tr>
        <tr><th>棚入日</th><td><fdate:MaskedDateBox ID="mdx棚入日別状態別入庫集計_棚入日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx棚入日別状態別入庫集計_棚入日To" runat="server" /></td></tr>
        <tr><th>イレギュラー区分</th><td><fcode:CodeDropDownList ID="cdl棚入日別状態別入庫集計_入庫_イレギュラー区分" runat="server" 名称種別コード="イレギュラー区分" AppendBlank="true" /></td></tr>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt棚入日別状態別入庫集計_商品_商品コード" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt棚入日別状態別入庫集計_商品_商品名" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt棚入日別状態別入庫集計_商品_型番" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt棚入日別状態別入庫集計_商品_JANコード" runat="server" /></td></tr>
        <tr><th>状態</th><td><fcode:CodeDropDownList ID="cdl棚入日別状態別入庫集計_状態" runat="server" 名称種別コード="状態" AppendBlank="true" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
