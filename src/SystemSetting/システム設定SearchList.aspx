<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.SystemSetting.システム設定SearchList" Title="システム設定検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>システム設定検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>システム設定カテゴリ</th><td><fcode:CodeDropDownList ID="cddlシステム設定_システム設定カテゴリ" runat="server" 名称種別コード="システム設定カテゴリ" AppendBlank="true" /></td></tr>
        <tr><th>システム設定コード</th><td><asp:TextBox ID="txtシステム設定_システム設定コード" runat="server" /></td></tr>
        <tr><th>システム設定名</th><td><asp:TextBox ID="txtシステム設定_システム設定名" runat="server" /></td></tr>
    </table>
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <asp:PlaceHolder ID="plhシステム設定List" runat="server">
        <fm:PageSize ID="uctlシステム設定PageSize" runat="server" OnSelectedIndexChanged="uctlシステム設定PageSize_SelectedIndexChanged" />
        <asp:Label ID="lblシステム設定AllCount" runat="server" /><asp:Label ID="lblシステム設定CountUnit" runat="server" Text="件" />
        <asp:DataGrid ID="dgdシステム設定List" runat="server" AutoGenerateColumns="false" CssClass="grid"
            AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" PagerStyle-Mode="NumericPages"
            OnLoad="dgdシステム設定List_Load" OnSortCommand="dgdシステム設定List_SortCommand" OnPageIndexChanged="dgdシステム設定List_PageIndexChanged"
            OnItemDataBound="dgdシステム設定List_ItemDataBound" OnItemCommand="dgdシステム設定List_ItemCommand">
            <Columns>
                <asp:TemplateColumn HeaderText="システム設定コード" SortExpression="システム設定.システム設定コード">
                    <ItemTemplate><asp:LinkButton ID="lbtnシステム設定コード" runat="server" CommandArgument='<%# Eval("システム設定_システム設定コード") %>' Text='<%# Eval("システム設定_システム設定コード") %>' CausesValidation="false" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="システム設定_システム設定カテゴリ" HeaderText="システム設定カテゴリ" SortExpression="システム設定.システム設定カテゴリ" />
                <asp:BoundColumn DataField="システム設定_システム設定名" HeaderText="システム設定名" SortExpression="システム設定.システム設定名" />
                <asp:BoundColumn DataField="システム設定_設定値1" HeaderText="設定値1" SortExpression="システム設定.設定値1" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
