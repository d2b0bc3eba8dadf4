<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Item.商品List" Title="商品一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl商品AllCount" runat="server" /><asp:Label ID="lbl商品CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl商品PageSize" runat="server" OnSelectedIndexChanged="uctl商品PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd商品List" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        OnLoad="dgd商品List_Load" OnSortCommand="dgd商品List_SortCommand" OnPageIndexChanged="dgd商品List_PageIndexChanged"
        OnItemDataBound="dgd商品List_ItemDataBound" OnItemCommand="dgd商品List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="商品コード" SortExpression="商品.商品コード">
                <ItemTemplate><asp:LinkButton ID="lbtn商品コード" runat="server" CommandArgument='<%# Eval("商品_商品ID") %>' Text='<%# Eval("商品_商品コード") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="商品_カテゴリ_カテゴリ名" HeaderText="カテゴリ" SortExpression="カテゴリ.カテゴリ名" />
            <asp:TemplateColumn HeaderText="商品名" SortExpression="商品.商品名">
                <ItemTemplate><asp:LinkButton ID="lbtn商品名" runat="server" CommandArgument='<%# Eval("商品_商品ID") %>' Text='<%# Eval("商品_商品名") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="商品_型番" HeaderText="型番" SortExpression="商品.型番" />
            <asp:BoundColumn DataField="商品_JANコード" HeaderText="JANコード" SortExpression="商品.JANコード" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
