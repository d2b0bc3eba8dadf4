<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Name.名称種別List" Title="名称種別一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>名称種別一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plh名称種別List" runat="server">
        <p><asp:Label ID="lbl名称種別AllCount" runat="server" /><asp:Label ID="lbl名称種別CountUnit" runat="server" Text="件" />
            <fm:PageSize ID="uctl名称種別PageSize" runat="server" OnSelectedIndexChanged="uctl名称種別PageSize_SelectedIndexChanged" /></p>
        <asp:DataGrid ID="dgd名称種別List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
            OnLoad="dgd名称種別List_Load" OnSortCommand="dgd名称種別List_SortCommand" OnPageIndexChanged="dgd名称種別List_PageIndexChanged" OnItemDataBound="dgd名称種別List_ItemDataBound" OnItemCommand="dgd名称種別List_ItemCommand">
            <PagerStyle Mode="NumericPages" />
            <Columns>
                <asp:TemplateColumn HeaderText="名称種別コード" SortExpression="名称種別.名称種別コード">
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("名称種別_名称種別コード") %>' Text='<%# Eval("名称種別_名称種別コード") %>' /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="名称種別_名称種別名" HeaderText="名称種別名" SortExpression="名称種別.名称種別名" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
