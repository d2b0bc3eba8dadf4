<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Client.得意先Modify" Title="得意先修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>得意先修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>得意先ID</th><td><asp:Label ID="lbl得意先_得意先ID" runat="server" /></td></tr>
        <tr><th>得意先コード</th><td><asp:TextBox ID="txt得意先_得意先コード" runat="server" />
            <asp:RequiredFieldValidator ID="vreq得意先_得意先コード" runat="server" ControlToValidate="txt得意先_得意先コード" Text="得意先コードを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq得意先_得意先コード" runat="server" TargetControlID="vreq得意先_得意先コード" /></td></tr>
        <tr><th>得意先名</th><td><asp:TextBox ID="txt得意先_得意先名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq得意先_得意先名" runat="server" ControlToValidate="txt得意先_得意先名" Text="得意先名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq得意先_得意先名" runat="server" TargetControlID="vreq得意先_得意先名" /></td></tr>
        <tr><th>得意先名カナ</th><td><asp:TextBox ID="txt得意先_得意先名カナ" runat="server" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="post得意先_郵便番号" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl得意先_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt得意先_住所1" runat="server" />
            <asp:RequiredFieldValidator ID="vreq得意先_住所1" runat="server" ControlToValidate="txt得意先_住所1" Text="住所1を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq得意先_住所1" runat="server" TargetControlID="vreq得意先_住所1" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt得意先_住所2" runat="server" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt得意先_住所3" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt得意先_電話番号" runat="server" />
            <asp:RequiredFieldValidator ID="vreq得意先_電話番号" runat="server" ControlToValidate="txt得意先_電話番号" Text="電話番号を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq得意先_電話番号" runat="server" TargetControlID="vreq得意先_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt得意先_FAX番号" runat="server" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt得意先_メールアドレス" runat="server" /></td></tr>
        <tr><th>ホームページ</th><td><asp:TextBox ID="txt得意先_ホームページ" runat="server" /></td></tr>
        <tr><th>個人/法人</th><td><fcode:CodeRadioButtonList ID="crbl得意先_個人法人" runat="server" 名称種別コード="個人法人" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa得意先_備考" runat="server" /></td></tr>
        <tr><th>表示</th><td><fcode:CodeRadioButtonList ID="crl得意先_表示" runat="server" 名称種別コード="表示" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl得意先_更新日" runat="server" /></td></tr>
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
