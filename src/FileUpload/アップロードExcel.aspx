<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.FileUpload.アップロードExcel" Title="注文アップロード" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>注文アップロード</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>レイアウト</th><td><asp:Label ID="lblレイアウト_レイアウト名" runat="server" /></td></tr>
        <tr><th>注文分割</th><td><asp:RadioButtonList ID="rbl注文分割" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true">
                <asp:ListItem Value="しない" Selected="True" /><asp:ListItem Value="する" /></asp:RadioButtonList>
            <asp:PlaceHolder ID="plh分割注文数" runat="server">
                <asp:TextBox ID="txt分割注文数" runat="server" Columns="4" /> 明細ごとに1注文
                <asp:RequiredFieldValidator ID="vreq分割注文数" runat="server" ControlToValidate="txt分割注文数" ErrorMessage="分割注文数を入力してください。" Display="Dynamic" />
                <asp:CompareValidator ID="vcmp分割注文数" runat="server" ControlToValidate="txt分割注文数" Operator="GreaterThan" ValueToCompare="0" Type="Integer" ErrorMessage="分割注文数は1以上の数を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq分割注文数" runat="server" TargetControlID="vreq分割注文数" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vccmp分割注文数" runat="server" TargetControlID="vcmp分割注文数" />
            </asp:PlaceHolder></td></tr>
        <tr><th>イレギュラー区分</th><td><asp:RadioButtonList ID="rblイレギュラー区分" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="通常" Selected="True" /><asp:ListItem Value="イレギュラー" /></asp:RadioButtonList></td></tr>
        <tr><th>ファイル</th><td><asp:FileUpload ID="fileファイル_ファイル" runat="server" />
            <asp:RequiredFieldValidator ID="vreqファイル_ファイル" runat="server" ControlToValidate="fileファイル_ファイル" ErrorMessage="ファイルを指定してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqファイル_ファイル" runat="server" TargetControlID="vreqファイル_ファイル" /></td></tr>
    </table>
    <h2>最新アップロード情報</h2>
    <table class="grid">
        <tr><th>更新日</th><td><asp:Label ID="lblファイル_更新日" runat="server" /></td></tr>
        <tr><th>更新者</th><td><asp:Label ID="lblファイル_更新者" runat="server" /></td></tr>
        <tr><th>ファイル名</th><td><asp:Label ID="lblファイル_ファイル名" runat="server" /></td></tr>
        <tr><th>データ件数</th><td><asp:Label ID="lblファイル_データ件数" runat="server" /></td></tr>
        <tr><th>ファイルサイズ</th><td><asp:Label ID="lblファイル_ファイルサイズ" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnアップロード" runat="server" Text="アップロード" OnClick="clbtnアップロード_Click" />
    <fl:CoolButton ID="clbtn過去データ" runat="server" Text="過去データ" OnClick="clbtn過去データ_Click" CausesValidation="false" />
</asp:Content>
