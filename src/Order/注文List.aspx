<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Order.注文List" Title="注文一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>注文一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl注文AllCount" runat="server" /><asp:Label ID="lbl注文CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl注文PageSize" runat="server" OnSelectedIndexChanged="uctl注文PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd注文List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd注文List_Load" OnSortCommand="dgd注文List_SortCommand" OnPageIndexChanged="dgd注文List_PageIndexChanged" OnItemDataBound="dgd注文List_ItemDataBound" OnItemCommand="dgd注文List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="注文コード">
                <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("注文_注文ID") %>' Text='<%# Eval("注文_注文コード") %>' /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="注文_注文区分Name_名称値1" HeaderText="注文区分" SortExpression="注文.注文区分" />
            <asp:BoundColumn DataField="注文_注文依頼主_依頼主名" HeaderText="依頼主名" />
            <asp:BoundColumn DataField="注文_注文荷届先_荷届先名" HeaderText="荷届先名" />
            <asp:BoundColumn DataField="注文_注文日" HeaderText="注文日" SortExpression="注文.注文日" />
            <asp:BoundColumn DataField="注文_配達指定日" HeaderText="配達指定日" SortExpression="注文.配達指定日" />
            <asp:BoundColumn DataField="注文_出荷_出荷日" HeaderText="出荷日" />
            <asp:HyperLinkColumn DataTextField="注文_出荷_出荷伝票_伝票番号" DataNavigateUrlField="NavigateUrl" Target="_blank" HeaderText="伝票番号" />
            <asp:BoundColumn DataField="注文_イレギュラー理由" HeaderText="備考" SortExpression="注文.イレギュラー理由" />
            <asp:BoundColumn DataField="注文_ステータスName_名称値1" HeaderText="ステータス" SortExpression="注文.ステータス" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" CausesValidation="false" OnClick="clbtnダウンロード_Click" />
    <fl:CoolButton ID="clbtn更新" runat="server" Text="更新" CausesValidation="false" OnClick="clbtn更新_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
