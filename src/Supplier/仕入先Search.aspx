<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Supplier.仕入先Search" Title="仕入先検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>仕入先検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>仕入先コード</th><td><asp:TextBox ID="txt仕入先_仕入先コード" runat="server" /></td></tr>
        <tr><th>仕入先名</th><td><asp:TextBox ID="txt仕入先_仕入先名" runat="server" /></td></tr>
        <tr><th>仕入先名カナ</th><td><asp:TextBox ID="txt仕入先_仕入先名カナ" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl仕入先_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt仕入先_住所1" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt仕入先_電話番号" runat="server" /></td></tr>
        <tr><th>表示</th><td><asp:CheckBox ID="chk仕入先_表示" runat="server" Text="非表示も含める" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
