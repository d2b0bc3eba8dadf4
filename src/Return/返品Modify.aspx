<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Return.返品Modify" Title="返品詳細" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>返品詳細</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <h2>注文</h2>
    <table class="grid">
        <tr><th>注文コード</th><td><asp:TextBox ID="txt注文_注文コード" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>注文区分</th><td><fcode:CodeDropDownList ID="cdl注文_注文区分" runat="server" 名称種別コード="注文区分" Enabled="false" /></td></tr>
        <tr><th>運送事業者</th><td><asp:TextBox ID="txt注文_利用運送事業者_顧客運送事業者名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>伝票種別</th><td><asp:TextBox ID="txt注文_利用伝票種別_顧客伝票種別名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>配達指定日</th><td><fdate:MaskedDateBox ID="mdx注文_配達指定日" runat="server" /><asp:Label ID="lbl配達指定日指定不可" runat="server" /></td></tr>
        <tr><th>配達指定時間帯</th><td><asp:TextBox ID="txt注文_配達指定時間帯_配達指定時間帯名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>伝票品名</th><td><asp:TextBox ID="txt注文_伝票品名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>伝票備考</th><td><asp:TextBox ID="txt注文_伝票備考" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>支払方法</th><td><fcode:CodeDropDownList ID="cdl注文_支払方法" runat="server" 名称種別コード="支払方法" Enabled="false" /></td></tr>
        <tr><th>ギフト区分</th><td><fcode:CodeRadioButtonList ID="crl注文_ギフト区分" runat="server" 名称種別コード="ギフト区分" Enabled="false" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa注文_備考" runat="server" ReadOnly="true" /></td></tr>
    </table>
    <h2>依頼主</h2>
    <table class="grid">
        <tr><th>依頼主名</th><td><asp:TextBox ID="txt注文依頼主_依頼者名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst注文依頼主_郵便番号" runat="server" Enabled="false" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl注文依頼主_都道府県" runat="server" 名称種別コード="都道府県" Enabled="false" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt注文依頼主_住所1" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt注文依頼主_住所2" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt注文依頼主_住所3" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt注文依頼主_電話番号" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt注文依頼主_FAX番号" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt注文依頼主_メールアドレス" runat="server" ReadOnly="true" /></td></tr>
    </table>
    <h2>荷届先</h2>
    <table class="grid">
        <asp:PlaceHolder ID="plh注文荷届先_得意先" runat="server">
        <tr><th>得意先</th><td><asp:TextBox ID="txt注文荷届先_得意先_得意先名" runat="server" ReadOnly="true" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>荷届先名</th><td><asp:TextBox ID="txt注文荷届先_荷届先名" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst注文荷届先_郵便番号" runat="server" Enabled="false" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl注文荷届先_都道府県" runat="server" 名称種別コード="都道府県" Enabled="false" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt注文荷届先_住所1" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt注文荷届先_住所2" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt注文荷届先_住所3" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt注文荷届先_電話番号" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt注文荷届先_FAX番号" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt注文荷届先_メールアドレス" runat="server" ReadOnly="true" /></td></tr>
    </table>
    <h2>返品明細</h2>
    <asp:PlaceHolder ID="plh返品明細List" runat="server">
    <p><asp:Label ID="lbl返品明細AllCount" runat="server" /><asp:Label ID="lbl返品明細CountUnit" runat="server" Text="件" /></p>
    <asp:DataGrid ID="dgd返品明細List" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd返品明細List_Load">
        <Columns>
            <asp:BoundColumn DataField="返品明細_出荷明細_注文明細_汎用1" HeaderText="汎用1" />
            <asp:BoundColumn DataField="返品明細_出荷明細_注文明細_商品_商品コード" HeaderText="商品コード" />
            <asp:BoundColumn DataField="返品明細_出荷明細_注文明細_商品_商品名" HeaderText="商品名" />
            <asp:BoundColumn DataField="返品明細_出荷明細_注文明細_数量" HeaderText="注文数量" />
            <asp:BoundColumn DataField="返品明細_数量" HeaderText="返品数量" />
            <asp:BoundColumn DataField="返品明細_状態Name_名称値1" HeaderText="状態" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <h2>金額</h2>
    <table class="grid">
        <tr><th>明細合計</th><td><asp:TextBox ID="txt注文金額_明細合計" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>送料</th><td><asp:TextBox ID="txt注文金額_送料" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>手数料</th><td><asp:TextBox ID="txt注文金額_手数料" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>調整</th><td><asp:TextBox ID="txt注文金額_調整" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>消費税</th><td><asp:TextBox ID="txt注文金額_消費税" runat="server" ReadOnly="true" /></td></tr>
        <tr><th>合計</th><td><asp:TextBox ID="txt注文金額_合計" runat="server" ReadOnly="true" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
</asp:Content>
