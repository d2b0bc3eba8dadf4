<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Menu.メニューRegister" Title="メニュー登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>メニュー登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>メニュー名</th><td>
            <asp:TextBox ID="txtメニュー_メニュー名" runat="server" />
            <asp:RequiredFieldValidator ID="vreqメニュー_メニュー名" runat="server" ControlToValidate="txtメニュー_メニュー名" Text="メニュー名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqメニュー_メニュー名" runat="server" TargetControlID="vreqメニュー_メニュー名" /></td></tr>
        <tr><th>URL</th><td>
            <asp:TextBox ID="txtメニュー_URL" runat="server" Columns="60" />
            <asp:RequiredFieldValidator ID="vreqメニュー_URL" runat="server" ControlToValidate="txtメニュー_URL" Text="URLを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqメニュー_URL" runat="server" TargetControlID="vreqメニュー_URL" /></td></tr>
        <tr><th>アセンブリ名</th><td><asp:TextBox ID="txtメニュー_アセンブリ名" runat="server" /></td></tr>
        <tr><th>備考</th><td><asp:TextBox ID="txtメニュー_備考" runat="server" Columns="60" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
