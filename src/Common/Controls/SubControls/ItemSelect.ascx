<%@ Control Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ItemSelect" %>
<asp:TextBox ID="txt商品コード" runat="server" Columns="15" />
<asp:RequiredFieldValidator ID="vreq商品コード" runat="server" ControlToValidate="txt商品コード" ErrorMessage="商品を選択してください。" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品コード" runat="server" TargetControlID="vreq商品コード" />
<asp:CustomValidator ID="vcst商品コード_存在" runat="server" ControlToValidate="txt商品コード" Display="Dynamic" OnServerValidate="vcst商品コード_存在_ServerValidate" />
<ajaxToolkit:ValidatorCalloutExtender ID="vccst商品コード_存在" runat="server" TargetControlID="vcst商品コード_存在" />
<asp:TextBox ID="txt商品名" runat="server" />
<fl:CoolButton ID="clbtn商品検索" runat="server" Text="商品検索" CausesValidation="false" OnClick="clbtn商品検索_Click" />
<fl:CoolButton ID="clbtnクリア" runat="server" Text="クリア" CausesValidation="false" OnClick="clbtnクリア_Click" />
<asp:Button ID="btnDummyTarget" runat="server" style="display:none" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender" runat="server" TargetControlID="btnDummyTarget" PopupControlID="pnlSelectItem" CancelControlID="btn閉じる" />
<asp:Panel ID="pnlSelectItem" runat="server">
    <h2>商品選択</h2>
    <table>
        <asp:PlaceHolder ID="plh商品_仕入先ID" runat="server"><tr><th>仕入先</th><td><asp:DropDownList ID="ddl商品_仕入先ID" runat="server" /></td></tr></asp:PlaceHolder>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt商品_商品コード" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt商品_商品名" runat="server" /></td></tr>
        <tr><th>商品名カナ</th><td><asp:TextBox ID="txt商品_商品名カナ" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt商品_型番" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt商品_JANコード" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh商品_カテゴリID" runat="server"><tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl商品_カテゴリID" runat="server" /></td></tr></asp:PlaceHolder>
        <tr><th>状態</th><td><fcode:CodeDropDownList ID="cddl商品_在庫_状態" runat="server" 名称種別コード="状態" AppendBlank="true" /></td></tr>
        <tr><th>数量</th><td><asp:TextBox ID="txt在庫_数量From" runat="server" Columns="6" /> ～ <asp:TextBox ID="txt在庫_数量To" runat="server" Columns="6" /></td></tr>
        <tr><th>注文数</th><td><asp:TextBox ID="txt在庫_注文数From" runat="server" Columns="6" /> ～ <asp:TextBox ID="txt在庫_注文数To" runat="server" Columns="6" /></td></tr>
        <tr><th>注文可能数</th><td><asp:TextBox ID="txt在庫_注文可能数From" runat="server" Columns="6" /> ～ <asp:TextBox ID="txt在庫_注文可能数To" runat="server" Columns="6" /></td></tr>
        <tr><th>注残数</th><td><asp:TextBox ID="txt在庫_注残数From" runat="server" Columns="6" /> ～ <asp:TextBox ID="txt在庫_注残数To" runat="server" Columns="6" /></td></tr>
    </table>
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" ValidationGroup="ItemSelect" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <asp:PlaceHolder ID="plh商品List" runat="server" Visible="false">
        <p><asp:Label ID="lbl商品AllCount" runat="server" />件 <fm:PageSize ID="uctl商品PageSize" runat="server" OnSelectedIndexChanged="uctl商品PageSize_SelectedIndexChanged" /></p>
        <asp:DataGrid ID="dgd商品List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
            OnSortCommand="dgd商品List_SortCommand" OnPageIndexChanged="dgd商品List_PageIndexChanged" OnItemDataBound="dgd商品List_ItemDataBound" OnItemCommand="dgd商品List_ItemCommand">
            <PagerStyle Mode="NumericPages" />
            <Columns>
                <asp:TemplateColumn>
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("商品_商品ID") %>' Text="選択" /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="商品_商品コード" HeaderText="商品コード" SortExpression="商品.商品コード" />
                <asp:BoundColumn DataField="商品_商品名" HeaderText="商品名" SortExpression="商品.商品名" />
                <asp:BoundColumn DataField="商品_在庫_状態" HeaderText="状態" SortExpression="在庫.状態" />
                <asp:BoundColumn DataField="商品_在庫_注文可能数" HeaderText="注文可能数" SortExpression="在庫.注文可能数" />
                <asp:BoundColumn DataField="商品_在庫_注文数" HeaderText="注文数" SortExpression="在庫.注文数" />
                <asp:BoundColumn DataField="商品_在庫_注残数" HeaderText="注残数" SortExpression="在庫.注残数" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
    <asp:Button ID="btn閉じる" runat="server" Text="閉じる" CausesValidation="false" OnClick="btn閉じる_Click" />
</asp:Panel>
