<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.DueIn.入庫予定Modify" Title="入庫予定修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫予定修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblメッセージ" runat="server" Text="このステータスの入庫予定は修正できません。" /></p>
    <table class="grid">
        <tr><th>入庫予定ID</th><td><asp:Label ID="lbl入庫予定_入庫予定ID" runat="server" /></td></tr>
        <tr><th>入庫予定コード</th><td><asp:TextBox ID="txt入庫予定_入庫予定コード" runat="server" />
                <asp:RequiredFieldValidator ID="vreq入庫予定_入庫予定コード" runat="server" ControlToValidate="txt入庫予定_入庫予定コード" ErrorMessage="入庫予定コードを入力してください。" Text="入庫予定コードを入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq入庫予定_入庫予定コード" runat="server" TargetControlID="vreq入庫予定_入庫予定コード" /></td></tr>
        <asp:PlaceHolder ID="plh入庫予定_仕入先ID" runat="server">
        <tr><th>仕入先</th><td><asp:DropDownList ID="ddl入庫予定_仕入先ID" runat="server" />
                <asp:RequiredFieldValidator ID="vreq入庫予定_仕入先ID" runat="server" ControlToValidate="ddl入庫予定_仕入先ID" ErrorMessage="仕入先を選択してください。" Text="仕入先を選択してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq入庫予定_仕入先ID" runat="server" TargetControlID="vreq入庫予定_仕入先ID" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>予定日</th><td><fdate:MaskedDateBox ID="mdx入庫予定_予定日" runat="server" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa入庫予定_備考" runat="server" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl入庫予定_更新日" runat="server" /></td></tr>
    </table>
    <h2>入庫予定明細</h2>
    <p><asp:Label ID="lbl入庫予定明細AllCount" runat="server" /><asp:Label ID="lbl入庫予定明細CountUnit" runat="server" Text="件" />
        <fl:CoolButton ID="clbtn入庫予定明細登録" runat="server" Text="明細登録" OnClick="clbtn入庫予定明細登録_Click" CausesValidation="false" />
        <asp:CustomValidator ID="vcst入庫予定明細List" runat="server" OnServerValidate="vcst入庫予定明細List_ServerValidate" ErrorMessage="入庫予定明細を登録してください。" Text="入庫予定明細を登録してください。" Display="Dynamic" /></p>
    <asp:DataGrid ID="dgd入庫予定明細List" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd入庫予定明細List_Load" OnItemCommand="dgd入庫予定明細List_ItemCommand">
        <Columns>
            <asp:ButtonColumn DataTextField="入庫予定明細_商品_商品コード" HeaderText="商品コード" CommandName="Select" CausesValidation="false" />
            <asp:BoundColumn DataField="入庫予定明細_商品_商品名" HeaderText="商品名" />
            <asp:BoundColumn DataField="入庫予定明細_商品_型番" HeaderText="型番" />
            <asp:BoundColumn DataField="入庫予定明細_商品_JANコード" HeaderText="JANコード" />
            <asp:BoundColumn DataField="入庫予定明細_予定数量" HeaderText="予定数量" />
            <asp:BoundColumn DataField="入庫予定明細_実績数量" HeaderText="実績数量" />
            <asp:BoundColumn DataField="入庫予定明細_ステータス" HeaderText="ステータス" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnキャンセル" runat="server" Text="キャンセル" OnClick="clbtnキャンセル_Click" CausesValidation="false" />
</asp:Content>
