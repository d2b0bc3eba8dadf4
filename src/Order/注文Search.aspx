<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Order.注文Search" Title="注文検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>注文検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>注文コード</th><td><asp:TextBox ID="txt注文_注文コード" runat="server" /></td></tr>
        <tr><th>伝票番号</th><td><asp:TextBox ID="txt注文_出荷_出荷伝票_伝票番号" runat="server" /></td></tr>
        <tr><th>注文区分</th><td><fcode:CodeDropDownList ID="cdl注文_注文区分" runat="server" 名称種別コード="注文区分" AppendBlank="true" /></td></tr>
        <tr><th>注文日</th><td><fdate:MaskedDateBox ID="mdx注文_注文日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx注文_注文日To" runat="server" /></td></tr>
        <tr><th>配達指定日</th><td><fdate:MaskedDateBox ID="mdx注文_配達指定日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx注文_配達指定日To" runat="server" /></td></tr>
        <tr><th>出荷日</th><td><fdate:MaskedDateBox ID="mdx注文_出荷_出荷日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx注文_出荷_出荷日To" runat="server" /></td></tr>
        <tr><th>注文ユーザ</th><td>姓 <asp:TextBox ID="txt注文_注文ユーザ_姓" runat="server" /> 名 <asp:TextBox ID="txt注文_注文ユーザ_名" runat="server" /></td></tr>
        <tr><th>ステータス</th><td><fcode:CodeDropDownList ID="cdl注文_ステータス" runat="server" 名称種別コード="注文ステータス" AppendBlank="true" /></td></tr>
        <tr><th>依頼主名</th><td><asp:TextBox ID="txt注文依頼主_依頼主名" runat="server" /></td></tr>
        <tr><th>依頼主電話番号</th><td><asp:TextBox ID="txt注文依頼主_電話番号" runat="server" /></td></tr>
        <tr><th>依頼主メールアドレス</th><td><asp:TextBox ID="txt注文依頼主_メールアドレス" runat="server" /></td></tr>
        <tr><th>荷届先名</th><td><asp:TextBox ID="txt注文荷届先_荷届先名" runat="server" /></td></tr>
        <tr><th>荷届先電話番号</th><td><asp:TextBox ID="txt注文荷届先_電話番号" runat="server" /></td></tr>
        <tr><th>荷届先メールアドレス</th><td><asp:TextBox ID="txt注文荷届先_メールアドレス" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh注文荷届先_得意先" runat="server"><tr><th>得意先</th><td><asp:DropDownList ID="ddl注文荷届先_得意先ID" runat="server" /></td></tr></asp:PlaceHolder>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt注文_注文明細_商品_商品コード" runat="server" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt注文_注文明細_商品_商品名" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt注文_注文明細_商品_型番" runat="server" /></td></tr>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt注文_注文明細_商品_JANコード" runat="server" /></td></tr>
        <tr><th>汎用1</th><td><asp:TextBox ID="txt注文_注文明細_汎用1" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
