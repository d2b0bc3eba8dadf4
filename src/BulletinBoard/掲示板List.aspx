<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.BulletinBoard.掲示板List" Title="掲示板一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>掲示板一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plh掲示板List" runat="server">
        <fm:PageSize ID="uctl掲示板PageSize" runat="server" OnSelectedIndexChanged="uctl掲示板PageSize_SelectedIndexChanged" />
        <asp:Label ID="lbl掲示板AllCount" runat="server" /><asp:Label ID="lbl掲示板CountUnit" runat="server" Text="件" />
        <asp:DataGrid ID="dgd掲示板List" runat="server" AutoGenerateColumns="false" CssClass="grid"
            AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" PagerStyle-Mode="NumericPages"
            OnLoad="dgd掲示板List_Load" OnSortCommand="dgd掲示板List_SortCommand" OnPageIndexChanged="dgd掲示板List_PageIndexChanged"
            OnItemDataBound="dgd掲示板List_ItemDataBound" OnItemCommand="dgd掲示板List_ItemCommand">
            <Columns>
                <asp:TemplateColumn HeaderText="掲示板ID" SortExpression="掲示板.掲示板ID">
                    <ItemTemplate><asp:LinkButton ID="lbtn掲示板ID" runat="server" CommandArgument='<%# Eval("掲示板_掲示板ID") %>' Text='<%# Eval("掲示板_掲示板ID") %>' CausesValidation="false" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="掲示板_タイトル名" HeaderText="タイトル名" SortExpression="掲示板.タイトル名" />
                <asp:BoundColumn DataField="掲示板_重要度" HeaderText="重要度" SortExpression="掲示板.重要度" />
                <asp:BoundColumn DataField="掲示板_掲載開始日" HeaderText="掲載開始日" SortExpression="掲示板.掲載開始日" />
                <asp:BoundColumn DataField="掲示板_掲載終了日" HeaderText="掲載終了日" SortExpression="掲示板.掲載終了日" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
