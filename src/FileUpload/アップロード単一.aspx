<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.FileUpload.アップロード単一" Title="アップロード単一" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>アップロード単一</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>レイアウト</th><td><asp:Label ID="lblレイアウト_レイアウト名" runat="server" /></td></tr>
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
