<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品セットModify" Title="商品セット修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品セット修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>構成商品</th><td><asp:DropDownList ID="ddl商品セット_構成商品ID" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品セット_構成商品ID" runat="server" ControlToValidate="ddl商品セット_構成商品ID" Text="構成商品を選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品セット_構成商品ID" runat="server" TargetControlID="vreq商品セット_構成商品ID" /></td></tr>
        <tr><th>数量</th><td><asp:TextBox ID="txt商品セット_数量" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品セット_数量" runat="server" ControlToValidate="txt商品セット_数量" Text="数量を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品セット_数量" runat="server" TargetControlID="vreq商品セット_数量" /></td></tr>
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
