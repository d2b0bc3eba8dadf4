<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.InOut.受払List" Title="受払一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>受払一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl受払AllCount" runat="server" /><asp:Label ID="lbl受払CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl受払PageSize" runat="server" OnSelectedIndexChanged="uctl受払PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd受払List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd受払List_Load" OnSortCommand="dgd受払List_SortCommand" OnPageIndexChanged="dgd受払List_PageIndexChanged" OnItemDataBound="dgd受払List_ItemDataBound">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="受払_受払日" HeaderText="受払日" SortExpression="受払.受払日" />
            <asp:BoundColumn DataField="受払_受払区分Name_名称値1" HeaderText="受払区分" SortExpression="受払.受払区分" />
            <asp:BoundColumn DataField="受払_商品_商品コード" HeaderText="商品コード" SortExpression="商品.商品コード" />
            <asp:BoundColumn DataField="受払_商品_型番" HeaderText="型番" SortExpression="商品.型番" />
            <asp:BoundColumn DataField="受払_商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
            <asp:BoundColumn DataField="受払_状態" HeaderText="状態" SortExpression="受払.状態" />
            <asp:BoundColumn DataField="受払_数量" HeaderText="数量" SortExpression="受払.数量" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
