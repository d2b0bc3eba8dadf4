<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Name.名称Register" Title="名称登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>名称登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <table>
        <tr><th>名称コード</th><td>
            <asp:TextBox ID="txt名称_名称コード" runat="server" />
            <asp:RequiredFieldValidator ID="vreq名称_名称コード" runat="server" ControlToValidate="txt名称_名称コード" Text="名称コードを入力してください。" Display="Dynamic" /></td></tr>
        <tr><th>名称値1</th><td>
            <asp:TextBox ID="txt名称_名称値1" runat="server" />
            <asp:RequiredFieldValidator ID="vreq名称_名称値1" runat="server" ControlToValidate="txt名称_名称値1" Text="名称値1を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq名称_名称値1" runat="server" TargetControlID="vreq名称_名称値1" /></td></tr>
        <tr><th>名称値2</th><td><asp:TextBox ID="txt名称_名称値2" runat="server" /></td></tr>
        <tr><th>名称値3</th><td><asp:TextBox ID="txt名称_名称値3" runat="server" /></td></tr>
        <tr><th>表示順</th><td>
            <asp:TextBox ID="txt名称_表示順" runat="server" />
            <asp:RequiredFieldValidator ID="vreq名称_表示順" runat="server" ControlToValidate="txt名称_表示順" Text="表示順を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp名称_表示順" runat="server" ControlToValidate="txt名称_表示順" Operator="DataTypeCheck" Type="Integer" Text="表示順は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq名称_表示順" runat="server" TargetControlID="vreq名称_表示順" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp名称_表示順" runat="server" TargetControlID="vcmp名称_表示順" /></td></tr>
        <tr><th>初期表示</th><td><fcode:CodeRadioButtonList ID="crbl名称_初期表示" runat="server" 名称種別コード="初期表示" /></td></tr>
        <tr><th>表示</th><td><fcode:CodeRadioButtonList ID="crbl名称_表示" runat="server" 名称種別コード="表示" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
