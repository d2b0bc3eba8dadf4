<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Supplier.仕入先List" Title="仕入先一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>仕入先一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl仕入先AllCount" runat="server" /><asp:Label ID="lbl仕入先CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl仕入先PageSize" runat="server" OnSelectedIndexChanged="uctl仕入先PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd仕入先List" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        OnLoad="dgd仕入先List_Load" OnSortCommand="dgd仕入先List_SortCommand" OnPageIndexChanged="dgd仕入先List_PageIndexChanged"
        OnItemDataBound="dgd仕入先List_ItemDataBound" OnItemCommand="dgd仕入先List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="仕入先コード" SortExpression="仕入先.仕入先コード">
                <ItemTemplate><asp:LinkButton ID="lbtn選択" runat="server" CommandName="Select" CommandArgument='<%# Eval("仕入先_仕入先ID") %>' Text='<%# Eval("仕入先_仕入先コード") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="仕入先_仕入先名" HeaderText="仕入先名" SortExpression="仕入先.仕入先名" />
            <asp:BoundColumn DataField="仕入先_電話番号" HeaderText="電話番号" SortExpression="仕入先.電話番号" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
