<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.CustomerUser.顧客ユーザList" Title="顧客ユーザ一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>顧客ユーザ一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl顧客ユーザAllCount" runat="server" /><asp:Label ID="lbl顧客ユーザCountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl顧客ユーザPageSize" runat="server" OnSelectedIndexChanged="uctl顧客ユーザPageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd顧客ユーザList" runat="server" AutoGenerateColumns="false" CssClass="grid" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        OnLoad="dgd顧客ユーザList_Load" OnSortCommand="dgd顧客ユーザList_SortCommand" OnPageIndexChanged="dgd顧客ユーザList_PageIndexChanged"
        OnItemDataBound="dgd顧客ユーザList_ItemDataBound" OnItemCommand="dgd顧客ユーザList_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="顧客ユーザID" SortExpression="顧客ユーザ.顧客ユーザID">
                <ItemTemplate><asp:Button ID="btn顧客ユーザID" runat="server" CommandArgument='<%# Eval("顧客ユーザ_顧客ユーザID") %>' Text='<%# Eval("顧客ユーザ_顧客ユーザID") %>' /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="顧客ユーザ_ログインID" HeaderText="ログインID" SortExpression="顧客ユーザ.ログインID" />
            <asp:BoundColumn DataField="顧客ユーザ_氏名" HeaderText="氏名" SortExpression="顧客ユーザ.姓" />
            <asp:BoundColumn DataField="顧客ユーザ_権限" HeaderText="権限" SortExpression="顧客ユーザ.顧客権限" />
            <asp:BoundColumn DataField="顧客ユーザ_メールアドレスPC" HeaderText="メールアドレスPC" SortExpression="顧客ユーザ.メールアドレスPC" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="新規登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
