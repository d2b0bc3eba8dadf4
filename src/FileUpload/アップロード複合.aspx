<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.FileUpload.アップロード複合" Title="アップロード複合" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>アップロード複合</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <h2>ヘッダ</h2>
    <table class="grid">
        <tr><th>レイアウト</th><td><asp:Label ID="lblレイアウトヘッダ_レイアウト名" runat="server" /></td></tr>
        <tr><th>ファイル</th><td><asp:FileUpload ID="fileファイルヘッダ_ファイル" runat="server" />
            <asp:RequiredFieldValidator ID="vreqファイルヘッダ_ファイル" runat="server" ControlToValidate="fileファイルヘッダ_ファイル" ErrorMessage="ファイルを指定してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqファイルヘッダ_ファイル" runat="server" TargetControlID="vreqファイルヘッダ_ファイル" /></td></tr>
    </table>
    <h2>最新アップロード情報</h2>
    <table class="grid">
        <tr><th>更新日</th><td><asp:Label ID="lblファイルヘッダ_更新日" runat="server" /></td></tr>
        <tr><th>更新者</th><td><asp:Label ID="lblファイルヘッダ_更新者" runat="server" /></td></tr>
        <tr><th>ファイル名</th><td><asp:Label ID="lblファイルヘッダ_ファイル名" runat="server" /></td></tr>
        <tr><th>データ件数</th><td><asp:Label ID="lblファイルヘッダ_データ件数" runat="server" /></td></tr>
        <tr><th>ファイルサイズ</th><td><asp:Label ID="lblファイルヘッダ_ファイルサイズ" runat="server" /></td></tr>
    </table>
    <h2>明細</h2>
    <table class="grid">
        <tr><th>レイアウト</th><td><asp:Label ID="lblレイアウト明細_レイアウト名" runat="server" /></td></tr>
        <tr><th>ファイル</th><td><asp:FileUpload ID="fileファイル明細_ファイル" runat="server" />
            <asp:RequiredFieldValidator ID="vreqファイル明細_ファイル" runat="server" ControlToValidate="fileファイル明細_ファイル" ErrorMessage="ファイルを指定してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqファイル明細_ファイル" runat="server" TargetControlID="vreqファイル明細_ファイル" /></td></tr>
    </table>
    <h2>最新アップロード情報</h2>
    <table class="grid">
        <tr><th>更新日</th><td><asp:Label ID="lblファイル明細_更新日" runat="server" /></td></tr>
        <tr><th>更新者</th><td><asp:Label ID="lblファイル明細_更新者" runat="server" /></td></tr>
        <tr><th>ファイル名</th><td><asp:Label ID="lblファイル明細_ファイル名" runat="server" /></td></tr>
        <tr><th>データ件数</th><td><asp:Label ID="lblファイル明細_データ件数" runat="server" /></td></tr>
        <tr><th>ファイルサイズ</th><td><asp:Label ID="lblファイル明細_ファイルサイズ" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnアップロード" runat="server" Text="アップロード" OnClick="clbtnアップロード_Click" />
    <fl:CoolButton ID="clbtn過去データ" runat="server" Text="過去データ" OnClick="clbtn過去データ_Click" CausesValidation="false" />
</asp:Content>
