<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.関連商品キーワードModify" Title="関連商品キーワード修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>関連商品キーワード修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <table>
        <tr><th>商品キーワード</th><td><asp:DropDownList ID="ddl関連商品キーワード_商品キーワードID" runat="server" />
            <asp:RequiredFieldValidator ID="vreq関連商品キーワード_商品キーワードID" runat="server" ControlToValidate="ddl関連商品キーワード_商品キーワードID" Text="商品キーワードを選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq関連商品キーワード_商品キーワードID" runat="server" TargetControlID="vreq関連商品キーワード_商品キーワードID" />
            <asp:CustomValidator ID="vcst関連商品キーワード_商品キーワードID" runat="server" ControlToValidate="ddl関連商品キーワード_商品キーワードID" OnServerValidate="vcst関連商品キーワード_ServerValidate" Text="この商品キーワードは既に登録されています。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccst関連商品キーワード_商品キーワードID" runat="server" TargetControlID="vcst関連商品キーワード_商品キーワードID" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn削除" runat="server" Text="削除" CausesValidation="false" OnClick="clbtn削除_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
