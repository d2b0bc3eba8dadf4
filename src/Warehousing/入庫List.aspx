<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Warehousing.入庫List" Title="入庫一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl入庫AllCount" runat="server" /><asp:Label ID="lbl入庫CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl入庫PageSize" runat="server" OnSelectedIndexChanged="uctl入庫PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd入庫List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd入庫List_Load" OnSortCommand="dgd入庫List_SortCommand" OnPageIndexChanged="dgd入庫List_PageIndexChanged" OnItemDataBound="dgd入庫List_ItemDataBound">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="入庫_入庫日" HeaderText="入庫検品日" SortExpression="入庫.入庫日" />
            <asp:BoundColumn DataField="入庫_入庫予定_仕入先_仕入先名" HeaderText="仕入先名" SortExpression="仕入先.仕入先名" />
            <asp:BoundColumn DataField="入庫_イレギュラー区分Name_名称値1" HeaderText="イレギュラー区分" SortExpression="入庫.イレギュラー区分" />
            <asp:BoundColumn DataField="入庫_入庫予定_入庫予定コード" HeaderText="入庫予定コード" SortExpression="入庫予定.入庫予定コード" />
            <asp:BoundColumn DataField="入庫_入庫明細_商品_商品コード" HeaderText="商品コード" SortExpression="商品.商品コード" />
            <asp:BoundColumn DataField="入庫_入庫明細_商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
            <asp:BoundColumn DataField="入庫_入庫明細_状態Name_名称値1" HeaderText="状態" SortExpression="入庫明細.状態" />
            <asp:BoundColumn DataField="入庫_入庫明細_入庫予定明細_予定数量" HeaderText="予定数量" SortExpression="入庫予定明細.予定数量" />
            <asp:BoundColumn DataField="入庫_入庫明細_数量" HeaderText="実績数量" SortExpression="入庫明細.数量" />
            <asp:BoundColumn DataField="入庫_イレギュラー理由" HeaderText="備考" SortExpression="入庫.イレギュラー理由" />
            <asp:BoundColumn DataField="入庫_入庫明細_ステータスName_名称値1" HeaderText="ステータス" SortExpression="入庫明細.ステータス" />
            <asp:BoundColumn DataField="入庫_入庫明細_商品_型番" HeaderText="型番" SortExpression="商品.型番" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
