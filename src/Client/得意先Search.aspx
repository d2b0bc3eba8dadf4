<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Client.得意先Search" Title="得意先検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>得意先検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>得意先コード</th><td><asp:TextBox ID="txt得意先_得意先コード" runat="server" /></td></tr>
        <tr><th>得意先名</th><td><asp:TextBox ID="txt得意先_得意先名" runat="server" /></td></tr>
        <tr><th>得意先名カナ</th><td><asp:TextBox ID="txt得意先_得意先名カナ" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl得意先_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt得意先_住所1" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt得意先_電話番号" runat="server" /></td></tr>
        <tr><th>表示</th><td><asp:CheckBox ID="chk得意先_表示" runat="server" Text="非表示も含む" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
