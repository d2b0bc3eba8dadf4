<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Customize.HA.Unshipped.未発送SearchList" Title="未発送検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>未発送検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>講座番号</th><td><asp:TextBox ID="txt講座番号" runat="server" /></td></tr>
        <tr><th>講座名</th><td><asp:TextBox ID="txt講座名" runat="server" /></td></tr>
    </table>
    <asp:PlaceHolder ID="plh未発送List" runat="server">
    <p><asp:Label ID="lbl未発送AllCount" runat="server" /><asp:Label ID="lbl未発送CountUnit" runat="server" Text="件" /></p>
    <asp:DataGrid ID="dgd未発送List" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd未発送List_Load" OnItemCommand="dgd未発送List_ItemCommand">
        <Columns>
            <asp:TemplateColumn HeaderText="講座番号">
                <ItemTemplate><asp:LinkButton ID="lbtn講座番号" runat="server" Text='<%# Eval("講座番号") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="講座名" HeaderText="講座名" />
            <asp:BoundColumn DataField="データ取込" HeaderText="データ取込" />
            <asp:BoundColumn DataField="注文コード" HeaderText="注文コード" />
            <asp:BoundColumn DataField="荷届先名" HeaderText="荷届先名" />
            <asp:BoundColumn DataField="配達指定日" HeaderText="配達指定日" />
            <asp:BoundColumn DataField="ステータス" HeaderText="ステータス" />
            <asp:BoundColumn DataField="注文ID" HeaderText="注文ID" Visible="false" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <asp:HiddenField ID="hdn注文ID" runat="server" />
    <asp:HiddenField ID="hdn注文コード" runat="server" />
    <asp:HiddenField ID="hdn講座番号" runat="server" />
    <asp:Button ID="btnDummyTarget" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender" runat="server" TargetControlID="btnDummyTarget" PopupControlID="pnl注文明細在庫" />
    <asp:Panel ID="pnl注文明細在庫" runat="server">
        <asp:UpdatePanel ID="upnl注文明細在庫" runat="server">
            <ContentTemplate>
                <p>注文コード <asp:Label ID="lbl注文コード" runat="server" /> 講座番号 <asp:Label ID="lbl講座番号" runat="server" /> 講座名 <asp:Label ID="lbl講座名" runat="server" /></p>
                <p><asp:Label ID="lbl注文明細在庫AllCount" runat="server" /><asp:Label ID="lbl注文明細在庫CountUnit" runat="server" Text="件" /></p>
                <asp:DataGrid ID="dgd注文明細在庫List" runat="server" CssClass="grid" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundColumn DataField="注文明細_商品_商品コード" HeaderText="商品コード" />
                        <asp:BoundColumn DataField="注文明細_商品_商品名" HeaderText="商品名" />
                        <asp:BoundColumn DataField="注文明細_注文明細在庫_数量" HeaderText="注文数量" />
                        <asp:BoundColumn DataField="欠品数" HeaderText="欠品数" />
                        <asp:BoundColumn DataField="注文明細_注文明細在庫_在庫_注文数" HeaderText="在庫注文数" />
                        <asp:BoundColumn DataField="注文明細_注文明細在庫_在庫_数量" HeaderText="在庫数量" />
                        <asp:BoundColumn DataField="注文明細_注文明細在庫_在庫_注残数" HeaderText="注残数" />
                    </Columns>
                </asp:DataGrid>
                <asp:Button ID="btn閉じる" runat="server" Text="閉じる" OnClick="btn閉じる_Click" CausesValidation="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
