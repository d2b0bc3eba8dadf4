<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.CustomerClient.顧客組織List" Title="顧客組織" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>顧客組織</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><fl:CoolButton ID="clbtn登録ポップアップ" runat="server" Text="登録" OnClick="clbtn登録ポップアップ_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtn修正ポップアップ" runat="server" Text="修正" OnClick="clbtn修正ポップアップ_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtn削除" runat="server" Text="削除" OnClick="clbtn削除_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtn上へ" runat="server" Text="上へ" OnClick="clbtn上へ_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtn下へ" runat="server" Text="下へ" OnClick="clbtn下へ_Click" CausesValidation="false" /></p>
    <asp:TreeView ID="trv顧客組織" runat="server" OnSelectedNodeChanged="trv顧客組織_SelectedNodeChanged" />
    <asp:Button ID="btnDummyTarget" runat="server" Style="display:none" />
    <asp:Panel ID="pnl顧客組織" runat="server" Style="display:none">
        <asp:UpdatePanel ID="upnl顧客組織" runat="server">
            <ContentTemplate>
    <table class="form">
        <tr><th>組織コード</th><td><asp:TextBox ID="txt顧客組織_組織コード" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客組織_組織コード" runat="server" ControlToValidate="txt顧客組織_組織コード" ErrorMessage="組織コードを入力してください。" Text="組織コードを入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客組織_組織コード" runat="server" TargetControlID="vreq顧客組織_組織コード" /></td></tr>
        <tr><th>組織名</th><td><asp:TextBox ID="txt顧客組織_組織名" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客組織_組織名" runat="server" ControlToValidate="txt顧客組織_組織名" ErrorMessage="組織名を入力してください。" Text="組織名を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客組織_組織名" runat="server" TargetControlID="vreq顧客組織_組織名" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst顧客組織_郵便番号" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl顧客組織_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt顧客組織_住所1" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客組織_住所1" runat="server" ControlToValidate="txt顧客組織_住所1" ErrorMessage="住所1を入力してください。" Text="住所1を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客組織_住所1" runat="server" TargetControlID="vreq顧客組織_住所1" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt顧客組織_住所2" runat="server" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt顧客組織_住所3" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt顧客組織_電話番号" runat="server" /><asp:RequiredFieldValidator ID="vreq顧客組織_電話番号" runat="server" ControlToValidate="txt顧客組織_電話番号" ErrorMessage="電話番号を入力してください。" Text="電話番号を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq顧客組織_電話番号" runat="server" TargetControlID="vreq顧客組織_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt顧客組織_FAX番号" runat="server" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt顧客組織_メールアドレス" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh顧客ユーザ_メニューグループID" runat="server">
        <tr><th>メニューグループ</th><td><asp:DropDownList ID="ddl顧客ユーザ_メニューグループID" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa顧客組織_備考" runat="server" /></td></tr>
    </table>
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" /> <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" /> <fl:CoolButton ID="clbtnリセットFor登録" runat="server" Text="リセット" OnClick="clbtnリセットFor登録_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtnリセットFor修正" runat="server" Text="リセット" OnClick="clbtnリセットFor修正_Click" CausesValidation="false" /> <fl:CoolButton ID="clbtnコピー" runat="server" Text="コピー" OnClick="clbtnコピー_Click" CausesValidation="false" />
    <asp:Button ID="btn閉じる" runat="server" Text="閉じる" CausesValidation="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="mpe顧客組織" runat="server" TargetControlID="btnDummyTarget" PopupControlID="pnl顧客組織" CancelControlID="btn閉じる" />
</asp:Content>
