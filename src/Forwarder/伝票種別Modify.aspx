<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Forwarder.伝票種別Modify" Title="伝票種別修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>伝票種別修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="form">
        <tr><th>伝票種別名</th><td><asp:Label ID="lbl伝票種別_伝票種別名" runat="server" /></td></tr>
        <tr><th>備考</th><td><asp:Label ID="lbl伝票種別_備考" runat="server" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl伝票種別_更新日" runat="server" /></td></tr>
        <tr><th>表示</th><td><fcode:CodeRadioButtonList ID="crbl利用伝票種別_表示" runat="server" 名称種別コード="表示" AutoPostBack="true" OnSelectedIndexChanged="crbl利用伝票種別_表示_SelectedIndexChanged" /></td></tr>
        <tr><th>顧客伝票種別名</th><td><asp:TextBox ID="txt利用伝票種別_顧客伝票種別名" runat="server" /><asp:RequiredFieldValidator ID="vreq利用伝票種別_顧客伝票種別名" runat="server" ControlToValidate="txt利用伝票種別_顧客伝票種別名" ErrorMessage="顧客伝票種別名を入力してください。" Text="顧客伝票種別名を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq利用伝票種別_顧客伝票種別名" runat="server" TargetControlID="vreq利用伝票種別_顧客伝票種別名" /></td></tr>
        <tr><th>表示順</th><td><asp:TextBox ID="txt利用伝票種別_表示順" runat="server" /><asp:RequiredFieldValidator ID="vreq利用伝票種別_表示順" runat="server" ControlToValidate="txt利用伝票種別_表示順" ErrorMessage="表示順を入力してください。" Text="表示順を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq利用伝票種別_表示順" runat="server" TargetControlID="vreq利用伝票種別_表示順" /><asp:CompareValidator ID="vcmp利用伝票種別_表示順" runat="server" ControlToValidate="txt利用伝票種別_表示順" Operator="DataTypeCheck" Type="Integer" ErrorMessage="表示順は数値で入力してください。" Text="表示順は数値で入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vccmp利用伝票種別_表示順" runat="server" TargetControlID="vcmp利用伝票種別_表示順" /></td></tr>
    </table>
    <h2>配達指定時間帯</h2>
    <asp:PlaceHolder ID="plh配達指定時間帯List" runat="server">
    <p><asp:Label ID="lbl配達指定時間帯AllCount" runat="server" /><asp:Label ID="lbl配達指定時間帯CountUnit" runat="server" Text="件" /></p>
    <asp:DataGrid ID="dgd配達指定時間帯List" runat="server" AutoGenerateColumns="false" CssClass="grid" OnLoad="dgd配達指定時間帯List_Load">
        <Columns>
            <asp:BoundColumn DataField="配達指定時間帯_配達指定時間帯名" HeaderText="配達指定時間帯名" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <asp:Label ID="lbl配達指定時間帯_メッセージ" runat="server" Text="この伝票種別は配達指定時間帯を指定できません。" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
