<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Stock.在庫List" Title="在庫一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>在庫一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl在庫AllCount" runat="server" /><asp:Label ID="lbl在庫CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl在庫PageSize" runat="server" OnSelectedIndexChanged="uctl在庫PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd在庫List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd在庫List_Load" OnSortCommand="dgd在庫List_SortCommand" OnPageIndexChanged="dgd在庫List_PageIndexChanged" OnItemDataBound="dgd在庫List_ItemDataBound">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="商品_商品コード" HeaderText="商品コード" SortExpression="商品.商品コード" />
            <asp:BoundColumn DataField="商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
            <asp:BoundColumn DataField="商品_在庫_状態" HeaderText="状態" SortExpression="在庫Ex.状態" />
            <asp:BoundColumn DataField="商品_在庫_数量" HeaderText="数量" SortExpression="在庫Ex.数量" />
            <asp:BoundColumn DataField="商品_在庫_注文数" HeaderText="注文数" SortExpression="在庫Ex.注文数" />
            <asp:BoundColumn DataField="商品_在庫_注文可能数" HeaderText="注文可能数" SortExpression="在庫Ex.注文可能数" />
            <asp:BoundColumn DataField="商品_在庫_注残数" HeaderText="注残数" SortExpression="在庫Ex.注残数" />
            <asp:BoundColumn DataField="商品_在庫_発注数" HeaderText="発注数" SortExpression="在庫Ex.発注数" />
            <asp:BoundColumn DataField="最終入庫日" HeaderText="最終入庫日" SortExpression="在庫Ex.最終入庫日" />
            <asp:BoundColumn DataField="最終出荷日" HeaderText="最終出荷日" SortExpression="在庫Ex.最終出荷日" />
            <asp:BoundColumn DataField="商品_型番" HeaderText="型番" SortExpression="商品.型番" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtn更新" runat="server" Text="更新" OnClick="clbtn更新_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
