<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Top" Title="トップ" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>トップ</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:Panel ID="pnlLogin" runat="server" CssClass="box">
        <h2>お知らせ</h2>
        <asp:Label ID="lbl掲示板メッセージ" runat="server" Text="掲示板のお知らせはありません。" Visible="false" />
        <asp:PlaceHolder ID="plh掲示板List" runat="server">
            <asp:DataGrid ID="dgd掲示板List" runat="server" AutoGenerateColumns="false" OnLoad="dgd掲示板List_Load" CssClass="grid">
                <Columns>
                    <asp:BoundColumn DataField="掲示板_タイトル名" HeaderText="タイトル" />
                    <asp:BoundColumn DataField="掲示板_コメント" HeaderText="コメント" />
                </Columns>
            </asp:DataGrid>
        </asp:PlaceHolder>
        <h2>在庫・出荷状況</h2>
        <p><asp:Label ID="lbl欠品メッセージ" runat="server" /></p>
        <table class="grid">
            <tr><th></th><th>件数</th><th>ピース数</th></tr>
            <tr><th>出荷 先月 <asp:Label ID="lbl出荷情報_先月分" runat="server" /></th><td><asp:Label ID="lbl出荷情報_先月分_件数" runat="server" /></td><td><asp:Label ID="lbl出荷情報_先月分_ピース数" runat="server" /></td></tr>
            <tr><th>出荷 昨日 <asp:Label ID="lbl出荷情報_昨日分" runat="server" /></th><td><asp:Label ID="lbl出荷情報_昨日分_件数" runat="server" /></td><td><asp:Label ID="lbl出荷情報_昨日分_ピース数" runat="server" /></td></tr>
            <tr><th></th><th>アイテム数</th><th>ピース数</th></tr>
            <tr><th>入庫 先月 <asp:Label ID="lbl入庫情報_先月分" runat="server" /></th><td><asp:Label ID="lbl入庫情報_先月分_アイテム数" runat="server" /></td><td><asp:Label ID="lbl入庫情報_先月分_ピース数" runat="server" /></td></tr>
            <tr><th>入庫 昨日 <asp:Label ID="lbl入庫情報_昨日分" runat="server" /></th><td><asp:Label ID="lbl入庫情報_昨日分_アイテム数" runat="server" /></td><td><asp:Label ID="lbl入庫情報_昨日分_ピース数" runat="server" /></td></tr>
        </table>
        <h2>リンク</h2>
        <asp:DataList ID="dlstリンク" runat="server">
            <ItemTemplate><a href='<%# Eval("リンクアドレス") %>' target="_blank"><%# Eval("リンクタイトル") %></a></ItemTemplate>
        </asp:DataList>
        <h2>お問い合わせ</h2>
        <p><asp:Label ID="lblお問い合わせ" runat="server" /></p>
    </asp:Panel>
    <ajaxToolkit:RoundedCornersExtender ID="RoundedCornersExtender" runat="server" TargetControlID="pnlLogin" Radius="6" />
</asp:Content>
