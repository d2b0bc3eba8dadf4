<%@ Control Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax" %>
〒<asp:TextBox ID="txt郵便番号1" runat="server" MaxLength="3" Columns="3" />-<asp:TextBox ID="txt郵便番号2" runat="server" MaxLength="4" Columns="4" />
