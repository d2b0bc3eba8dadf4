<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品画像Register" Title="商品画像登録" %>
<%@ Register TagPrefix="ffile" Namespace="Fenroto.Common.Web.UI.File" Assembly="Fenroto" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品画像登録</h1></asp:Content>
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
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtn連続登録" runat="server" Text="連続登録" OnClick="clbtn連続登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
