<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Binning.入庫棚入List" Title="入庫棚入一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫棚入一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl入庫棚入AllCount" runat="server" /><asp:Label ID="lbl入庫棚入CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl入庫棚入PageSize" runat="server" OnSelectedIndexChanged="uctl入庫棚入PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd入庫棚入List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd入庫棚入List_Load" OnSortCommand="dgd入庫棚入List_SortCommand" OnPageIndexChanged="dgd入庫棚入List_PageIndexChanged" OnItemDataBound="dgd入庫棚入List_ItemDataBound">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="棚入日" HeaderText="棚入日" SortExpression="棚入日別状態別入庫集計.棚入日" />
            <asp:BoundColumn DataField="入庫_入庫予定_仕入先_仕入先名" HeaderText="仕入先" SortExpression="仕入先.仕入先名" />
            <asp:BoundColumn DataField="入庫_イレギュラー区分Name_名称値1" HeaderText="イレギュラー区分" SortExpression="入庫.イレギュラー区分" />
            <asp:BoundColumn DataField="商品_商品コード" HeaderText="商品コード" SortExpression="商品.商品コード" />
            <asp:BoundColumn DataField="商品_型番" HeaderText="型番" SortExpression="商品.型番" />
            <asp:BoundColumn DataField="商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
            <asp:BoundColumn DataField="状態Name_名称値1" HeaderText="状態" SortExpression="棚入日別状態別入庫集計.状態" />
            <asp:BoundColumn DataField="数量" HeaderText="数量" SortExpression="棚入日別状態別入庫集計.数量" />
            <asp:BoundColumn DataField="入庫_イレギュラー理由" HeaderText="備考" SortExpression="入庫.イレギュラー理由" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
