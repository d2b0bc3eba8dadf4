<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Forwarder.運送事業者Modify" Title="運送事業者修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>運送事業者修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="form">
        <tr><th>運送事業者名</th><td><asp:Label ID="lbl運送事業者_運送事業者名" runat="server" /></td></tr>
        <tr><th>備考</th><td><asp:Label ID="lbl運送事業者_備考" runat="server" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl運送事業者_更新日" runat="server" /></td></tr>
        <tr><th>表示</th><td><fcode:CodeRadioButtonList ID="crl利用運送事業者_表示" runat="server" 名称種別コード="表示" AutoPostBack="true" OnSelectedIndexChanged="crl利用運送事業者_表示_SelectedIndexChanged" /></td></tr>
        <tr><th>顧客運送事業者名</th><td><asp:TextBox ID="txt利用運送事業者_顧客運送事業者名" runat="server" /><asp:RequiredFieldValidator ID="vreq利用運送事業者_顧客運送事業者名" runat="server" ControlToValidate="txt利用運送事業者_顧客運送事業者名" ErrorMessage="顧客運送事業者名を入力してください。" Text="顧客運送事業者名を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq利用運送事業者_顧客運送事業者名" runat="server" TargetControlID="vreq利用運送事業者_顧客運送事業者名" /></td></tr>
        <tr><th>表示順</th><td><asp:TextBox ID="txt利用運送事業者_表示順" runat="server" /><asp:RequiredFieldValidator ID="vreq利用運送事業者_表示順" runat="server" ControlToValidate="txt利用運送事業者_表示順" ErrorMessage="表示順を入力してください。" Text="表示順を入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vcreq利用運送事業者_表示順" runat="server" TargetControlID="vreq利用運送事業者_表示順" /><asp:CompareValidator ID="vcmp利用運送事業者_表示順" runat="server" ControlToValidate="txt利用運送事業者_表示順" Operator="DataTypeCheck" Type="Integer" ErrorMessage="表示順は数値で入力してください。" Text="表示順は数値で入力してください。" Display="Dynamic" /><ajaxToolkit:ValidatorCalloutExtender ID="vccmp利用運送事業者_表示順" runat="server" TargetControlID="vcmp利用運送事業者_表示順" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa利用運送事業者_備考" runat="server" /></td></tr>
    </table>
    <asp:PlaceHolder ID="plh伝票種別_配達指定時間帯" runat="server">
    <h2>伝票種別</h2>
    <asp:PlaceHolder ID="plh伝票種別List" runat="server">
    <p><asp:Label ID="lbl伝票種別AllCount" runat="server" /><asp:Label ID="lbl伝票種別CountUnit" runat="server" Text="件" /></p>
    <asp:DataGrid ID="dgd伝票種別List" runat="server" AutoGenerateColumns="false" CssClass="grid" OnLoad="dgd伝票種別List_Load" OnItemCommand="dgd伝票種別List_ItemCommand">
        <Columns>
            <asp:TemplateColumn HeaderText="伝票種別ID">
                <ItemTemplate><asp:Button ID="btn伝票種別ID" runat="server" Text='<%# Eval("伝票種別_伝票種別ID") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="伝票種別_伝票種別名" HeaderText="伝票種別名" />
            <asp:BoundColumn DataField="伝票種別_利用伝票種別_表示" HeaderText="表示" />
            <asp:BoundColumn DataField="伝票種別_利用伝票種別_顧客伝票種別名" HeaderText="顧客伝票種別名" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <asp:CustomValidator ID="vcst伝票種別List" runat="server" OnServerValidate="vcst伝票種別List_ServerValidate" ErrorMessage="伝票種別を1つ以上表示してください。" Text="伝票種別を1つ以上表示してください。" Display="Dynamic" />
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
