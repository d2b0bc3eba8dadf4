<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.SystemSetting.システム設定Register" Title="システム設定登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>システム設定登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>システム設定コード</th><td>
            <asp:TextBox ID="txtシステム設定_システム設定コード" runat="server" />
            <asp:RequiredFieldValidator ID="vreqシステム設定_システム設定コード" runat="server" ControlToValidate="txtシステム設定_システム設定コード" ErrorMessage="システム設定コードを入力してください。" Text="システム設定コードを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqシステム設定_システム設定コード" runat="server" TargetControlID="vreqシステム設定_システム設定コード" />
        </td></tr>
        <tr><th>システム設定カテゴリ</th><td><fcode:CodeDropDownList ID="cddlシステム設定_システム設定カテゴリ" runat="server" 名称種別コード="システム設定カテゴリ" /></td></tr>
        <tr><th>システム設定名</th><td>
            <asp:TextBox ID="txtシステム設定_システム設定名" runat="server" />
            <asp:RequiredFieldValidator ID="vreqシステム設定_システム設定名" runat="server" ControlToValidate="txtシステム設定_システム設定名" ErrorMessage="システム設定名を入力してください。" Text="システム設定名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqシステム設定_システム設定名" runat="server" TargetControlID="vreqシステム設定_システム設定名" />
        </td></tr>
        <tr><th>設定値1</th><td><asp:TextBox ID="txtシステム設定_設定値1" runat="server" /></td></tr>
        <tr><th>設定値2</th><td><asp:TextBox ID="txtシステム設定_設定値2" runat="server" /></td></tr>
        <tr><th>設定値3</th><td><asp:TextBox ID="txtシステム設定_設定値3" runat="server" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txaシステム設定_備考" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
