<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Category.カテゴリList" Title="カテゴリ一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>カテゴリ一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plhカテゴリList" runat="server">
        <p><asp:Label ID="lblカテゴリAllCount" runat="server" /><asp:Label ID="lblカテゴリCountUnit" runat="server" Text="件" />
            <fm:PageSize ID="uctlカテゴリPageSize" runat="server" OnSelectedIndexChanged="uctlカテゴリPageSize_SelectedIndexChanged" /></p>
        <asp:DataGrid ID="dgdカテゴリList" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
            OnLoad="dgdカテゴリList_Load" OnSortCommand="dgdカテゴリList_SortCommand" OnPageIndexChanged="dgdカテゴリList_PageIndexChanged" OnItemDataBound="dgdカテゴリList_ItemDataBound" OnItemCommand="dgdカテゴリList_ItemCommand">
            <PagerStyle Mode="NumericPages" />
            <Columns>
                <asp:TemplateColumn HeaderText="カテゴリ名" SortExpression="カテゴリ.カテゴリ名">
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("カテゴリ_カテゴリID") %>' Text='<%# Eval("カテゴリ_カテゴリ名") %>' /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="カテゴリ_表示順" HeaderText="表示順" SortExpression="カテゴリ.表示順" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
