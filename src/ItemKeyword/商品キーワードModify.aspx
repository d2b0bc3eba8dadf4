<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemKeyword.商品キーワードModify" Title="商品キーワード修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品キーワード修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>商品キーワードID</th><td><asp:Label ID="lbl商品キーワード_商品キーワードID" runat="server" /></td></tr>
        <tr><th>商品キーワード名</th><td>
            <asp:TextBox ID="txt商品キーワード_商品キーワード名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品キーワード_商品キーワード名" runat="server" ControlToValidate="txt商品キーワード_商品キーワード名" ErrorMessage="商品キーワード名を入力してください。" Text="商品キーワード名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品キーワード_商品キーワード名" runat="server" TargetControlID="vreq商品キーワード_商品キーワード名" />
        </td></tr>
        <tr><th>表示順</th><td>
            <asp:TextBox ID="txt商品キーワード_表示順" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品キーワード_表示順" runat="server" ControlToValidate="txt商品キーワード_表示順" ErrorMessage="表示順を入力してください。" Text="表示順を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp商品キーワード_表示順" runat="server" ControlToValidate="txt商品キーワード_表示順" Operator="DataTypeCheck" Type="Integer" ErrorMessage="表示順は数値で入力してください。" Text="表示順は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品キーワード_表示順" runat="server" TargetControlID="vreq商品キーワード_表示順" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品キーワード_表示順" runat="server" TargetControlID="vcmp商品キーワード_表示順" />
        </td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl商品キーワード_更新日" runat="server" /></td></tr>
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
