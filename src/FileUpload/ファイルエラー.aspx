<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.FileUpload.ファイルエラー" Title="ファイルエラー" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>ファイルエラー</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblファイルエラーAllCount" runat="server" /><asp:Label ID="lblファイルエラーCountUnit" runat="server" Text="件" />
        <fm:PageSize ID="uctlファイルエラーPageSize" runat="server" OnSelectedIndexChanged="uctlファイルエラーPageSize_SelectedIndexChanged" /></p>
    <asp:DataGrid ID="dgdファイルエラー" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
        OnLoad="dgdファイルエラー_Load" OnSortCommand="dgdファイルエラー_SortCommand" OnPageIndexChanged="dgdファイルエラー_PageIndexChanged" OnItemDataBound="dgdファイルエラー_ItemDataBound">
        <PagerStyle Mode="NumericPages" />
        <Columns>
            <asp:BoundColumn DataField="ファイルエラー_行番号" HeaderText="行番号" SortExpression="ファイルエラー.行番号" />
            <asp:BoundColumn DataField="ファイルエラー_エラーメッセージ" HeaderText="エラーメッセージ" SortExpression="ファイルエラー.エラーメッセージ" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtnダウンロード" runat="server" Text="ダウンロード" OnClick="clbtnダウンロード_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
