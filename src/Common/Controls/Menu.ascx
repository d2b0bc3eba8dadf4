<%@ Control Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Controls.Menu" %>
<div class="menu">
    <asp:Image ID="imgLogo" runat="server" ImageUrl="~/Common/Images/logo.svg" AlternateText="お客様サイト" />
    <span class="user"><asp:Label ID="lbl顧客名" runat="server" /> <asp:Label ID="lblユーザ名" runat="server" /></span>
    <fl:CoolButton ID="coolbtnログオフ" runat="server" Text="ログオフ" CausesValidation="false" OnClick="coolbtnログオフ_Click" />
    <asp:Menu ID="TopMenu" runat="server" Orientation="Horizontal" OnMenuItemClick="TopMenu_MenuItemClick">
        <DynamicMenuStyle BackColor="White" BorderColor="#AAAAAA" BorderStyle="Solid" BorderWidth="1px" />
    </asp:Menu>
</div>
