<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Forwarder.運送事業者List" Title="運送事業者一覧" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>運送事業者一覧</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plh運送事業者List" runat="server">
    <p><asp:Label ID="lbl運送事業者AllCount" runat="server" /><asp:Label ID="lbl運送事業者CountUnit" runat="server" Text="件" /></p>
    <asp:DataGrid ID="dgd運送事業者List" runat="server" AutoGenerateColumns="false" CssClass="grid" OnLoad="dgd運送事業者List_Load" OnItemCommand="dgd運送事業者List_ItemCommand">
        <Columns>
            <asp:TemplateColumn HeaderText="運送事業者ID">
                <ItemTemplate><asp:Button ID="btn運送事業者ID" runat="server" CommandArgument='<%# Eval("運送事業者_運送事業者ID") %>' Text='<%# Eval("運送事業者_運送事業者ID") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="運送事業者_運送事業者名" HeaderText="運送事業者名" />
            <asp:BoundColumn DataField="運送事業者_利用運送事業者_表示" HeaderText="表示" />
            <asp:BoundColumn DataField="運送事業者_利用運送事業者_顧客運送事業者名" HeaderText="顧客運送事業者名" />
            <asp:BoundColumn DataField="運送事業者_利用運送事業者_表示順" HeaderText="表示順" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
</asp:Content>
