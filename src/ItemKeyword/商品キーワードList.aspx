<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemKeyword.商品キーワードList" Title="商品キーワード一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品キーワード一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plh商品キーワードList" runat="server">
        <fm:PageSize ID="uctl商品キーワードPageSize" runat="server" OnSelectedIndexChanged="uctl商品キーワードPageSize_SelectedIndexChanged" />
        <asp:Label ID="lbl商品キーワードAllCount" runat="server" /><asp:Label ID="lbl商品キーワードCountUnit" runat="server" Text="件" />
        <asp:DataGrid ID="dgd商品キーワードList" runat="server" AutoGenerateColumns="false" CssClass="grid"
            AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" PagerStyle-Mode="NumericPages"
            OnLoad="dgd商品キーワードList_Load" OnSortCommand="dgd商品キーワードList_SortCommand" OnPageIndexChanged="dgd商品キーワードList_PageIndexChanged"
            OnItemDataBound="dgd商品キーワードList_ItemDataBound" OnItemCommand="dgd商品キーワードList_ItemCommand">
            <Columns>
                <asp:TemplateColumn HeaderText="商品キーワード名" SortExpression="商品キーワード.商品キーワード名">
                    <ItemTemplate><asp:LinkButton ID="lbtn商品キーワード名" runat="server" CommandArgument='<%# Eval("商品キーワード_商品キーワードID") %>' Text='<%# Eval("商品キーワード_商品キーワード名") %>' CausesValidation="false" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="商品キーワード_表示順" HeaderText="表示順" SortExpression="商品キーワード.表示順" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
