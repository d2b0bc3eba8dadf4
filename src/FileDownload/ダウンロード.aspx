<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.FileDownload.ダウンロード" Title="ダウンロード" %>
<%@ Register TagPrefix="fcc" Namespace="Fenroto.Common.Web.UI.CustomControl" Assembly="Fenroto" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>ダウンロード</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table class="grid">
        <tr><th>レイアウト</th><td><asp:Label ID="lblレイアウト_レイアウト名" runat="server" /></td></tr>
        <tr><th>更新日</th><td><fdate:MaskedDateBox ID="mdxファイル_更新日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdxファイル_更新日To" runat="server" /></td></tr>
    </table>
    <p><fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
        <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" /></p>
    <asp:PlaceHolder ID="plhファイルList" runat="server">
        <p><asp:Label ID="lblファイルAllCount" runat="server" /><asp:Label ID="lblファイルCountUnit" runat="server" Text="件" />
            <fm:PageSize ID="uctlファイルPageSize" runat="server" OnSelectedIndexChanged="uctlファイルPageSize_SelectedIndexChanged" /></p>
        <asp:DataGrid ID="dgdファイルList" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
            OnLoad="dgdファイルList_Load" OnSortCommand="dgdファイルList_SortCommand" OnPageIndexChanged="dgdファイルList_PageIndexChanged" OnItemDataBound="dgdファイルList_ItemDataBound">
            <PagerStyle Mode="NumericPages" />
            <Columns>
                <asp:TemplateColumn HeaderText="選択"><ItemTemplate><fcc:RadioButtonEx ID="rdoexSelect" runat="server" GroupName="rdoexSelect" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="ファイル_ファイルID" HeaderText="ファイルID" SortExpression="ファイル.ファイルID" />
                <asp:BoundColumn DataField="ファイル_更新日" HeaderText="更新日" SortExpression="ファイル.更新日" />
                <asp:BoundColumn DataField="ファイル_更新ユーザID" HeaderText="更新者" SortExpression="ファイル.更新ユーザID" />
                <asp:BoundColumn DataField="ファイル_ファイル名" HeaderText="ファイル名" SortExpression="ファイル.ファイル名" />
                <asp:BoundColumn DataField="ファイル_サイズ" HeaderText="サイズ" SortExpression="ファイル.サイズ" />
                <asp:BoundColumn DataField="ファイル_データ件数" HeaderText="データ件数" SortExpression="ファイル.データ件数" />
            </Columns>
        </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
