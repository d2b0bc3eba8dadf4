<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Supplier.仕入先Register" Title="仕入先登録" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>仕入先登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>仕入先コード</th><td><asp:TextBox ID="txt仕入先_仕入先コード" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先_仕入先コード" runat="server" ControlToValidate="txt仕入先_仕入先コード" ErrorMessage="仕入先コードを入力してください。" Text="仕入先コードを入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先_仕入先コード" runat="server" TargetControlID="vreq仕入先_仕入先コード" /></td></tr>
        <tr><th>仕入先名</th><td><asp:TextBox ID="txt仕入先_仕入先名" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先_仕入先名" runat="server" ControlToValidate="txt仕入先_仕入先名" ErrorMessage="仕入先名を入力してください。" Text="仕入先名を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先_仕入先名" runat="server" TargetControlID="vreq仕入先_仕入先名" /></td></tr>
        <tr><th>仕入先名カナ</th><td><asp:TextBox ID="txt仕入先_仕入先名カナ" runat="server" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst仕入先_郵便番号" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl仕入先_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt仕入先_住所1" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先_住所1" runat="server" ControlToValidate="txt仕入先_住所1" ErrorMessage="住所1を入力してください。" Text="住所1を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先_住所1" runat="server" TargetControlID="vreq仕入先_住所1" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt仕入先_住所2" runat="server" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt仕入先_住所3" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt仕入先_電話番号" runat="server" />
                <asp:RequiredFieldValidator ID="vreq仕入先_電話番号" runat="server" ControlToValidate="txt仕入先_電話番号" ErrorMessage="電話番号を入力してください。" Text="電話番号を入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq仕入先_電話番号" runat="server" TargetControlID="vreq仕入先_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt仕入先_FAX番号" runat="server" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt仕入先_メールアドレス" runat="server" /></td></tr>
        <tr><th>ホームページ</th><td><asp:TextBox ID="txt仕入先_ホームページ" runat="server" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa仕入先_備考" runat="server" /></td></tr>
    </table>
    <h2 id="SupplierStaff">仕入先担当者</h2>
    <p><asp:Label ID="lbl仕入先担当者AllCount" runat="server" /><asp:Label ID="lbl仕入先担当者CountUnit" runat="server" Text="件" />
        <fl:CoolButton ID="clbtn仕入先担当者登録" runat="server" Text="担当者登録" OnClick="clbtn仕入先担当者登録_Click" CausesValidation="false" /></p>
    <asp:DataGrid ID="dgd仕入先担当者List" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd仕入先担当者List_Load" OnItemCommand="dgd仕入先担当者List_ItemCommand">
        <Columns>
            <asp:BoundColumn DataField="仕入先担当者_仕入先担当者ID" HeaderText="担当者ID" />
            <asp:ButtonColumn DataTextField="仕入先担当者_仕入先担当者名" HeaderText="担当者名" CommandName="Select" CausesValidation="false" />
            <asp:BoundColumn DataField="仕入先担当者_部署" HeaderText="部署" />
            <asp:BoundColumn DataField="仕入先担当者_役職" HeaderText="役職" />
            <asp:BoundColumn DataField="仕入先担当者_電話番号" HeaderText="電話番号" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
