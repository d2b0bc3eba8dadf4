<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品List" Title="商品一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl商品AllCount" runat="server" /><asp:Label ID="lbl商品CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl商品PageSize" runat="server" OnSelectedIndexChanged="uctl商品PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd商品List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd商品List_Load" OnSortCommand="dgd商品List_SortCommand" OnPageIndexChanged="dgd商品List_PageIndexChanged" OnItemDataBound="dgd商品List_ItemDataBound" OnItemCommand="dgd商品List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="商品_カテゴリ_カテゴリ名" HeaderText="カテゴリ" SortExpression="カテゴリ.カテゴリ名" />
            <asp:BoundColumn DataField="商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
            <asp:TemplateColumn HeaderText="商品コード" SortExpression="商品.商品コード">
                <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("商品_商品ID") %>' Text='<%# Eval("商品_商品コード") %>' /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="商品_商品コードリンク無し" HeaderText="商品コード" SortExpression="商品.商品コード" Visible="false" />
            <asp:BoundColumn DataField="商品_商品JASC_副題名" HeaderText="副題名" SortExpression="商品JASC.副題名" />
            <asp:BoundColumn DataField="商品_型番" HeaderText="型番" SortExpression="商品.型番" />
            <asp:BoundColumn DataField="商品_商品JASC_種別" HeaderText="種別" SortExpression="商品JASC.種別" />
            <asp:BoundColumn DataField="商品_商品JASC_内部用備考" HeaderText="内部用備考" SortExpression="商品JASC.内部用備考" />
            <asp:BoundColumn DataField="商品_商品JASC_メディア" HeaderText="メディア" SortExpression="商品JASC.メディア" />
            <asp:BoundColumn DataField="商品_商品JASC_テープ番号" HeaderText="テープ番号" SortExpression="商品JASC.テープ番号" />
            <asp:BoundColumn DataField="商品_商品JASC_部課コード" HeaderText="部課コード" SortExpression="商品JASC.部課コード" />
            <asp:BoundColumn DataField="商品_商品JASC_担当者" HeaderText="担当者" SortExpression="商品JASC.担当者" />
            <asp:BoundColumn DataField="商品_商品JASC_記入者" HeaderText="記入者" SortExpression="商品JASC.記入者" />
            <asp:BoundColumn DataField="商品_商品JASC_再利用" HeaderText="再利用" SortExpression="商品JASC.再利用" />
            <asp:BoundColumn DataField="商品_備考" HeaderText="備考" SortExpression="商品.備考" />
            <asp:BoundColumn DataField="商品_商品JASC_登録日" HeaderText="登録日" SortExpression="商品JASC.登録日" />
            <asp:BoundColumn DataField="商品_商品JASC_倉庫フィルム番号" HeaderText="倉庫フィルム番号" SortExpression="商品JASC.倉庫フィルム番号" />
            <asp:BoundColumn DataField="商品_商品JASC_枝番" HeaderText="枝番" SortExpression="商品JASC.枝番" />
            <asp:BoundColumn DataField="商品_JANコード" HeaderText="JANコード" SortExpression="商品.JANコード" />
            <asp:BoundColumn DataField="商品_在庫_数量" HeaderText="在庫数" SortExpression="在庫.数量" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" CausesValidation="false" OnClick="clbtnダウンロード_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
