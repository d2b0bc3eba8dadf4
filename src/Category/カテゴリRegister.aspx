<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Category.カテゴリRegister" Title="カテゴリ登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>カテゴリ登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>カテゴリ名</th><td>
            <asp:TextBox ID="txtカテゴリ_カテゴリ名" runat="server" />
            <asp:RequiredFieldValidator ID="vreqカテゴリ_カテゴリ名" runat="server" ControlToValidate="txtカテゴリ_カテゴリ名" Text="カテゴリ名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqカテゴリ_カテゴリ名" runat="server" TargetControlID="vreqカテゴリ_カテゴリ名" /></td></tr>
        <tr><th>表示順</th><td>
            <asp:TextBox ID="txtカテゴリ_表示順" runat="server" />
            <asp:RequiredFieldValidator ID="vreqカテゴリ_表示順" runat="server" ControlToValidate="txtカテゴリ_表示順" Text="表示順を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmpカテゴリ_表示順" runat="server" ControlToValidate="txtカテゴリ_表示順" Operator="DataTypeCheck" Type="Integer" Text="表示順は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreqカテゴリ_表示順" runat="server" TargetControlID="vreqカテゴリ_表示順" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmpカテゴリ_表示順" runat="server" TargetControlID="vcmpカテゴリ_表示順" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
