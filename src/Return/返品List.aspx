<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Return.返品List" Title="返品一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>返品一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl返品AllCount" runat="server" /><asp:Label ID="lbl返品CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl返品PageSize" runat="server" OnSelectedIndexChanged="uctl返品PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd返品List" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        OnLoad="dgd返品List_Load" OnSortCommand="dgd返品List_SortCommand" OnPageIndexChanged="dgd返品List_PageIndexChanged"
        OnItemDataBound="dgd返品List_ItemDataBound" OnItemCommand="dgd返品List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="返品名" SortExpression="返品.返品名">
                <ItemTemplate><asp:LinkButton ID="lbtn返品名" runat="server" CommandArgument='<%# Eval("返品_返品ID") %>' Text='<%# Eval("返品_返品名") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="返品_出荷_注文_注文コード" HeaderText="注文コード" SortExpression="注文.注文コード" />
            <asp:BoundColumn DataField="返品_出荷_注文_注文区分Name_名称値1" HeaderText="注文区分" SortExpression="注文.注文区分" />
            <asp:BoundColumn DataField="返品_出荷_注文_注文荷届先_荷届先名" HeaderText="荷届先名" SortExpression="注文荷届先.荷届先名" />
            <asp:BoundColumn DataField="返品_出荷_注文_注文日" HeaderText="注文日" SortExpression="注文.注文日" />
            <asp:BoundColumn DataField="返品_出荷_注文_出荷_出荷日" HeaderText="出荷日" SortExpression="出荷.出荷日" />
            <asp:BoundColumn DataField="返品_出荷_出荷伝票_伝票番号" HeaderText="出荷伝票番号" SortExpression="出荷伝票.伝票番号" />
            <asp:BoundColumn DataField="返品_返品日" HeaderText="返品日" SortExpression="返品.返品日" />
            <asp:BoundColumn DataField="返品_伝票番号" HeaderText="返品伝票番号" SortExpression="返品対象出荷.伝票番号" />
            <asp:BoundColumn DataField="返品_返品理由Name_名称値1" HeaderText="返品理由" SortExpression="返品.返品理由" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtn更新" runat="server" Text="更新" OnClick="clbtn更新_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
