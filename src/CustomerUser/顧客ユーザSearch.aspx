<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.CustomerUser.顧客ユーザSearch" Title="顧客ユーザ検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>顧客ユーザ検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="form">
        <tr><th>ログインID</th><td><asp:TextBox ID="txt顧客ユーザ_ログインID" runat="server" /></td></tr>
        <tr><th>姓</th><td><asp:TextBox ID="txt顧客ユーザ_姓" runat="server" /></td></tr>
        <tr><th>名</th><td><asp:TextBox ID="txt顧客ユーザ_名" runat="server" /></td></tr>
        <tr><th>姓カナ</th><td><asp:TextBox ID="txt顧客ユーザ_姓カナ" runat="server" /></td></tr>
        <tr><th>名カナ</th><td><asp:TextBox ID="txt顧客ユーザ_名カナ" runat="server" /></td></tr>
        <tr><th>メールアドレスPC</th><td><asp:TextBox ID="txt顧客ユーザ_メールアドレスPC" runat="server" /></td></tr>
        <tr><th>顧客権限</th><td><fcode:CodeDropDownList ID="cdl顧客ユーザ_顧客権限" runat="server" 名称種別コード="顧客権限" AppendBlank="true" /></td></tr>
        <tr><th>ロック</th><td><fcode:CodeRadioButtonList ID="crl顧客ユーザ_ロック" runat="server" 名称種別コード="ロック" AppendBlank="true" /></td></tr>
        <tr><th>表示</th><td><asp:CheckBox ID="chk顧客ユーザ_表示" runat="server" Text="非表示のユーザも含む" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="新規登録" OnClick="clbtn登録_Click" CausesValidation="false" />
</asp:Content>
