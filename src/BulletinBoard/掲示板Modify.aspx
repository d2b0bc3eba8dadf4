<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.BulletinBoard.掲示板Modify" Title="掲示板修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>掲示板修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>掲示板ID</th><td><asp:Label ID="lbl掲示板_掲示板ID" runat="server" /></td></tr>
        <tr><th>タイトル名</th><td>
            <asp:TextBox ID="txt掲示板_タイトル名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq掲示板_タイトル名" runat="server" ControlToValidate="txt掲示板_タイトル名" ErrorMessage="タイトル名を入力してください。" Text="タイトル名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq掲示板_タイトル名" runat="server" TargetControlID="vreq掲示板_タイトル名" />
        </td></tr>
        <tr><th>重要度</th><td><fcode:CodeDropDownList ID="cddl掲示板_重要度" runat="server" 名称種別コード="重要度" /></td></tr>
        <tr><th>掲載開始日</th><td><fdate:MaskedDateBox ID="mdx掲示板_掲載開始日" runat="server" /></td></tr>
        <tr><th>掲載終了日</th><td><fdate:MaskedDateBox ID="mdx掲示板_掲載終了日" runat="server" /></td></tr>
        <tr><th>コメント</th><td><ftb:MultiLineTextBox ID="txa掲示板_コメント" runat="server" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl掲示板_更新日" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn削除" runat="server" Text="削除" CausesValidation="false" OnClick="clbtn削除_Click" />
</asp:Content>
