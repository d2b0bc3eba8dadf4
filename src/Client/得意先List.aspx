<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Client.得意先List" Title="得意先一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>得意先一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl得意先AllCount" runat="server" /><asp:Label ID="lbl得意先CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl得意先PageSize" runat="server" OnSelectedIndexChanged="uctl得意先PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd得意先List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgd得意先List_Load" OnSortCommand="dgd得意先List_SortCommand" OnPageIndexChanged="dgd得意先List_PageIndexChanged" OnItemDataBound="dgd得意先List_ItemDataBound" OnItemCommand="dgd得意先List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="得意先コード" SortExpression="得意先.得意先コード">
                <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("得意先_得意先ID") %>' Text='<%# Eval("得意先_得意先コード") %>' /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="得意先_得意先名" HeaderText="得意先名" SortExpression="得意先.得意先名" />
            <asp:BoundColumn DataField="得意先_電話番号" HeaderText="電話番号" SortExpression="得意先.電話番号" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
