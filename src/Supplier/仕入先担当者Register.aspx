<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Supplier.仕入先担当者Register" Title="仕入先担当者登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>仕入先担当者登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <table class="grid">
        <tr><th>担当者名</th><td><asp:TextBox ID="txt仕入先担当者_仕入先担当者名" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先担当者_仕入先担当者名" runat="server" ControlToValidate="txt仕入先担当者_仕入先担当者名" ErrorMessage="担当者名を入力してください。" Text="担当者名を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先担当者_仕入先担当者名" runat="server" TargetControlID="vreq仕入先担当者_仕入先担当者名" /></td></tr>
        <tr><th>担当者名カナ</th><td><asp:TextBox ID="txt仕入先担当者_仕入先担当者名カナ" runat="server" /></td></tr>
        <tr><th>部署</th><td><asp:TextBox ID="txt仕入先担当者_部署" runat="server" /></td></tr>
        <tr><th>役職</th><td><asp:TextBox ID="txt仕入先担当者_役職" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt仕入先担当者_電話番号" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先担当者_電話番号" runat="server" ControlToValidate="txt仕入先担当者_電話番号" ErrorMessage="電話番号を入力してください。" Text="電話番号を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先担当者_電話番号" runat="server" TargetControlID="vreq仕入先担当者_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt仕入先担当者_FAX番号" runat="server" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa仕入先担当者_備考" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn連続登録" runat="server" Text="連続登録" OnClick="clbtn連続登録_Click" />
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
