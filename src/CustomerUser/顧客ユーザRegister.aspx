<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.CustomerUser.顧客ユーザRegister" Title="顧客ユーザ登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>顧客ユーザ登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="form">
        <tr><th>ログインID</th><td><asp:TextBox ID="txt顧客ユーザ_ログインID" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_ログインID" runat="server" ControlToValidate="txt顧客ユーザ_ログインID" ErrorMessage="ログインIDを入力してください。" Text="ログインIDを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_ログインID" runat="server" TargetControlID="vreq顧客ユーザ_ログインID" /></td></tr>
        <tr><th>姓</th><td><asp:TextBox ID="txt顧客ユーザ_姓" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_姓" runat="server" ControlToValidate="txt顧客ユーザ_姓" ErrorMessage="姓を入力してください。" Text="姓を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_姓" runat="server" TargetControlID="vreq顧客ユーザ_姓" /></td></tr>
        <tr><th>名</th><td><asp:TextBox ID="txt顧客ユーザ_名" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_名" runat="server" ControlToValidate="txt顧客ユーザ_名" ErrorMessage="名を入力してください。" Text="名を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_名" runat="server" TargetControlID="vreq顧客ユーザ_名" /></td></tr>
        <tr><th>姓カナ</th><td><asp:TextBox ID="txt顧客ユーザ_姓カナ" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_姓カナ" runat="server" ControlToValidate="txt顧客ユーザ_姓カナ" ErrorMessage="姓カナを入力してください。" Text="姓カナを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_姓カナ" runat="server" TargetControlID="vreq顧客ユーザ_姓カナ" /></td></tr>
        <tr><th>名カナ</th><td><asp:TextBox ID="txt顧客ユーザ_名カナ" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_名カナ" runat="server" ControlToValidate="txt顧客ユーザ_名カナ" ErrorMessage="名カナを入力してください。" Text="名カナを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_名カナ" runat="server" TargetControlID="vreq顧客ユーザ_名カナ" /></td></tr>
        <tr><th>メールアドレスPC</th><td><asp:TextBox ID="txt顧客ユーザ_メールアドレスPC" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_メールアドレスPC" runat="server" ControlToValidate="txt顧客ユーザ_メールアドレスPC" ErrorMessage="メールアドレスPCを入力してください。" Text="メールアドレスPCを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_メールアドレスPC" runat="server" TargetControlID="vreq顧客ユーザ_メールアドレスPC" /></td></tr>
        <tr><th>役職</th><td><asp:TextBox ID="txt顧客ユーザ_役職" runat="server" /></td></tr>
        <tr><th>顧客権限</th><td><fcode:CodeDropDownList ID="cdl顧客ユーザ_顧客権限" runat="server" 名称種別コード="顧客権限" /></td></tr>
        <asp:PlaceHolder ID="plh顧客ユーザ_顧客組織ID" runat="server">
        <tr><th>顧客組織</th><td><asp:DropDownList ID="ddl顧客ユーザ_顧客組織ID" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_顧客組織ID" runat="server" ControlToValidate="ddl顧客ユーザ_顧客組織ID" ErrorMessage="顧客組織を選択してください。" Text="顧客組織を選択してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_顧客組織ID" runat="server" TargetControlID="vreq顧客ユーザ_顧客組織ID" /></td></tr>
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="plh顧客ユーザ_メニューグループID" runat="server">
        <tr><th>メニューグループ</th><td><asp:DropDownList ID="ddl顧客ユーザ_メニューグループID" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_メニューグループID" runat="server" ControlToValidate="ddl顧客ユーザ_メニューグループID" ErrorMessage="メニューグループを選択してください。" Text="メニューグループを選択してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_メニューグループID" runat="server" TargetControlID="vreq顧客ユーザ_メニューグループID" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>パスワード</th><td><asp:TextBox ID="txt顧客ユーザ_パスワード" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="vreq顧客ユーザ_パスワード" runat="server" ControlToValidate="txt顧客ユーザ_パスワード" ErrorMessage="パスワードを入力してください。" Text="パスワードを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客ユーザ_パスワード" runat="server" TargetControlID="vreq顧客ユーザ_パスワード" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa顧客ユーザ_備考" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
