<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Menu.メニューList" Title="メニュー一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>メニュー一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plhメニューList" runat="server">
        <p><asp:Label ID="lblメニューAllCount" runat="server" />件
            <fm:PageSize ID="uctlメニューPageSize" runat="server" OnSelectedIndexChanged="uctlメニューPageSize_SelectedIndexChanged" /></p>
        <asp:DataGrid ID="dgdメニューList" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
            OnLoad="dgdメニューList_Load" OnSortCommand="dgdメニューList_SortCommand" OnPageIndexChanged="dgdメニューList_PageIndexChanged" OnItemDataBound="dgdメニューList_ItemDataBound" OnItemCommand="dgdメニューList_ItemCommand">
            <PagerStyle Mode="NumericPages" />
            <Columns>
                <asp:BoundColumn DataField="メニュー_メニューID" HeaderText="メニューID" SortExpression="メニュー.メニューID" />
                <asp:TemplateColumn HeaderText="メニュー名" SortExpression="メニュー.メニュー名">
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("メニュー_メニューID") %>' Text='<%# Eval("メニュー_メニュー名") %>' /></ItemTemplate>
                </asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
