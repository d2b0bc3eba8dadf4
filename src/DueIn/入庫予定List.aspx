<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.DueIn.入庫予定List" Title="入庫予定一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫予定一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lbl入庫予定AllCount" runat="server" /><asp:Label ID="lbl入庫予定CountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctl入庫予定PageSize" runat="server" OnSelectedIndexChanged="uctl入庫予定PageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgd入庫予定List" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        OnLoad="dgd入庫予定List_Load" OnSortCommand="dgd入庫予定List_SortCommand" OnPageIndexChanged="dgd入庫予定List_PageIndexChanged"
        OnItemDataBound="dgd入庫予定List_ItemDataBound" OnItemCommand="dgd入庫予定List_ItemCommand">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:TemplateColumn HeaderText="入庫予定コード" SortExpression="入庫予定.入庫予定コード">
                <ItemTemplate><asp:LinkButton ID="lbtn選択" runat="server" CommandName="Select" CommandArgument='<%# Eval("入庫予定_入庫予定ID") %>' Text='<%# Eval("入庫予定_入庫予定コード") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="入庫予定_仕入先_仕入先名" HeaderText="仕入先名" SortExpression="仕入先.仕入先名" />
            <asp:BoundColumn DataField="入庫予定_発注日" HeaderText="発注日" SortExpression="入庫予定.発注日" />
            <asp:BoundColumn DataField="入庫予定_予定日" HeaderText="予定日" SortExpression="入庫予定.予定日" />
            <asp:BoundColumn DataField="入庫予定_ステータス_名称値1" HeaderText="ステータス" SortExpression="入庫予定.ステータス" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtn更新" runat="server" Text="更新" OnClick="clbtn更新_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
