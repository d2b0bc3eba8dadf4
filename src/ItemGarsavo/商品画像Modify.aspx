<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品画像Modify" Title="商品画像修正" %>
<%@ Register TagPrefix="ffile" Namespace="Fenroto.Common.Web.UI.File" Assembly="Fenroto" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品画像修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <table>
        <tr><th>ファイル名</th><td><asp:TextBox ID="txt商品画像_ファイル大名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品画像_ファイル大名" runat="server" ControlToValidate="txt商品画像_ファイル大名" Text="ファイル名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品画像_ファイル大名" runat="server" TargetControlID="vreq商品画像_ファイル大名" /></td></tr>
        <tr><th>画像</th><td><ffile:AsyncImageFileUpload ID="imgafile商品画像_ファイル大" runat="server" /></td></tr>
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
