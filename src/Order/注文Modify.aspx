<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Order.注文Modify" Title="注文修正" %>
<%@ Register Src="~/Common/Controls/SubControls/ClientSelect.ascx" TagPrefix="uc" TagName="ClientSelect" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>注文修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>注文コード</th><td><asp:TextBox ID="txt注文_注文コード" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文_注文コード" runat="server" ControlToValidate="txt注文_注文コード" ErrorMessage="注文コードを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文_注文コード" runat="server" TargetControlID="vreq注文_注文コード" /></td></tr>
        <tr><th>注文区分</th><td><fcode:CodeDropDownList ID="cdl注文_注文区分" runat="server" 名称種別コード="注文区分" /></td></tr>
        <tr><th>運送事業者</th><td><asp:DropDownList ID="ddl注文_運送事業者ID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl注文_運送事業者ID_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="vreq注文_運送事業者ID" runat="server" ControlToValidate="ddl注文_運送事業者ID" ErrorMessage="運送事業者を選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文_運送事業者ID" runat="server" TargetControlID="vreq注文_運送事業者ID" /></td></tr>
        <tr><th>伝票種別</th><td><asp:DropDownList ID="ddl注文_伝票種別ID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl注文_伝票種別ID_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="vreq注文_伝票種別ID" runat="server" ControlToValidate="ddl注文_伝票種別ID" ErrorMessage="伝票種別を選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文_伝票種別ID" runat="server" TargetControlID="vreq注文_伝票種別ID" /></td></tr>
        <tr><th>配達指定日時</th><td><fdate:MaskedDateBox ID="mdx注文_配達指定日" runat="server" /> <asp:DropDownList ID="ddl注文_配達指定時間帯ID" runat="server" />
            <asp:Label ID="lbl配達指定日指定不可" runat="server" Text="この伝票種別では配達日時を指定できません。" Visible="false" /></td></tr>
        <tr><th>伝票品名</th><td><asp:TextBox ID="txt注文_伝票品名" runat="server" /></td></tr>
        <tr><th>伝票備考</th><td><asp:TextBox ID="txt注文_伝票備考" runat="server" /></td></tr>
        <tr><th>支払方法</th><td><fcode:CodeDropDownList ID="cdl注文_支払方法" runat="server" 名称種別コード="支払方法" AppendBlank="true" /></td></tr>
        <tr><th>ギフト区分</th><td><fcode:CodeRadioButtonList ID="crl注文_ギフト区分" runat="server" 名称種別コード="ギフト区分" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa注文_備考" runat="server" /></td></tr>
    </table>
    <h2>依頼主</h2>
    <table>
        <tr><th>依頼主名</th><td><asp:TextBox ID="txt注文依頼主_依頼者名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文依頼主_依頼者名" runat="server" ControlToValidate="txt注文依頼主_依頼者名" ErrorMessage="依頼主名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文依頼主_依頼者名" runat="server" TargetControlID="vreq注文依頼主_依頼者名" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst注文依頼主_郵便番号" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl注文依頼主_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt注文依頼主_住所1" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文依頼主_住所1" runat="server" ControlToValidate="txt注文依頼主_住所1" ErrorMessage="依頼主の住所1を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文依頼主_住所1" runat="server" TargetControlID="vreq注文依頼主_住所1" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt注文依頼主_住所2" runat="server" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt注文依頼主_住所3" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt注文依頼主_電話番号" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文依頼主_電話番号" runat="server" ControlToValidate="txt注文依頼主_電話番号" ErrorMessage="依頼主の電話番号を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文依頼主_電話番号" runat="server" TargetControlID="vreq注文依頼主_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt注文依頼主_FAX番号" runat="server" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt注文依頼主_メールアドレス" runat="server" /></td></tr>
    </table>
    <h2>荷届先</h2>
    <fl:CoolButton ID="clbtn依頼主コピー" runat="server" Text="依頼主をコピー" CausesValidation="false" OnClick="clbtn依頼主コピー_Click" />
    <table>
        <asp:PlaceHolder ID="plh注文荷届先_得意先" runat="server"><tr><th>得意先</th><td><uc:ClientSelect ID="client注文荷届先_得意先ID" runat="server" OnSelectedClientChanged="client注文荷届先_得意先ID_SelectedClientChanged" /></td></tr></asp:PlaceHolder>
        <tr><th>荷届先名</th><td><asp:TextBox ID="txt注文荷届先_荷届先名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文荷届先_荷届先名" runat="server" ControlToValidate="txt注文荷届先_荷届先名" ErrorMessage="荷届先名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文荷届先_荷届先名" runat="server" TargetControlID="vreq注文荷届先_荷届先名" /></td></tr>
        <tr><th>郵便番号</th><td><uc:PostCodeAjax ID="pst注文荷届先_郵便番号" runat="server" /></td></tr>
        <tr><th>都道府県</th><td><fcode:CodeDropDownList ID="cdl注文荷届先_都道府県" runat="server" 名称種別コード="都道府県" AppendBlank="true" /></td></tr>
        <tr><th>住所1</th><td><asp:TextBox ID="txt注文荷届先_住所1" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文荷届先_住所1" runat="server" ControlToValidate="txt注文荷届先_住所1" ErrorMessage="荷届先の住所1を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文荷届先_住所1" runat="server" TargetControlID="vreq注文荷届先_住所1" /></td></tr>
        <tr><th>住所2</th><td><asp:TextBox ID="txt注文荷届先_住所2" runat="server" /></td></tr>
        <tr><th>住所3</th><td><asp:TextBox ID="txt注文荷届先_住所3" runat="server" /></td></tr>
        <tr><th>電話番号</th><td><asp:TextBox ID="txt注文荷届先_電話番号" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文荷届先_電話番号" runat="server" ControlToValidate="txt注文荷届先_電話番号" ErrorMessage="荷届先の電話番号を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文荷届先_電話番号" runat="server" TargetControlID="vreq注文荷届先_電話番号" /></td></tr>
        <tr><th>FAX番号</th><td><asp:TextBox ID="txt注文荷届先_FAX番号" runat="server" /></td></tr>
        <tr><th>メールアドレス</th><td><asp:TextBox ID="txt注文荷届先_メールアドレス" runat="server" /></td></tr>
    </table>
    <h2 id="OrderDetail">注文明細</h2>
    <asp:PlaceHolder ID="plh注文明細List" runat="server">
        <fl:CoolButton ID="clbtn注文明細登録" runat="server" Text="明細登録" CausesValidation="false" OnClick="clbtn注文明細登録_Click" />
        <p><asp:Label ID="lbl注文明細AllCount" runat="server" /><asp:Label ID="lbl注文明細CountUnit" runat="server" Text="件" /></p>
        <asp:DataGrid ID="dgd注文明細List" runat="server" AutoGenerateColumns="false" CssClass="grid" OnLoad="dgd注文明細List_Load" OnItemCommand="dgd注文明細List_ItemCommand">
            <Columns>
                <asp:BoundColumn DataField="注文明細_汎用1" HeaderText="汎用1" />
                <asp:TemplateColumn HeaderText="商品コード">
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" Text='<%# Eval("注文明細_商品_商品コード") %>' /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="注文明細_商品_商品名" HeaderText="商品名" />
                <asp:BoundColumn DataField="注文明細_商品_型番" HeaderText="型番" />
                <asp:BoundColumn DataField="注文明細_数量" HeaderText="数量" />
                <asp:BoundColumn DataField="注文明細_販売価格" HeaderText="販売価格" />
                <asp:BoundColumn DataField="注文明細_ステータス_名称値1" HeaderText="ステータス" />
            </Columns>
        </asp:DataGrid>
        <asp:CustomValidator ID="vcst注文明細List" runat="server" ErrorMessage="注文明細を登録してください。" Display="Dynamic" OnServerValidate="vcst注文明細List_ServerValidate" />
    </asp:PlaceHolder>
    <h2>金額</h2>
    <table>
        <tr><th>明細合計</th><td><asp:TextBox ID="txt注文金額_明細合計" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_明細合計" runat="server" ControlToValidate="txt注文金額_明細合計" ErrorMessage="明細合計を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_明細合計" runat="server" ControlToValidate="txt注文金額_明細合計" Operator="DataTypeCheck" Type="Integer" ErrorMessage="明細合計は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_明細合計" runat="server" TargetControlID="vreq注文金額_明細合計" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_明細合計" runat="server" TargetControlID="vcmp注文金額_明細合計" /></td></tr>
        <tr><th>送料</th><td><asp:TextBox ID="txt注文金額_送料" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_送料" runat="server" ControlToValidate="txt注文金額_送料" ErrorMessage="送料を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_送料" runat="server" ControlToValidate="txt注文金額_送料" Operator="DataTypeCheck" Type="Integer" ErrorMessage="送料は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_送料" runat="server" TargetControlID="vreq注文金額_送料" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_送料" runat="server" TargetControlID="vcmp注文金額_送料" /></td></tr>
        <tr><th>手数料</th><td><asp:TextBox ID="txt注文金額_手数料" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_手数料" runat="server" ControlToValidate="txt注文金額_手数料" ErrorMessage="手数料を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_手数料" runat="server" ControlToValidate="txt注文金額_手数料" Operator="DataTypeCheck" Type="Integer" ErrorMessage="手数料は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_手数料" runat="server" TargetControlID="vreq注文金額_手数料" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_手数料" runat="server" TargetControlID="vcmp注文金額_手数料" /></td></tr>
        <tr><th>調整</th><td><asp:TextBox ID="txt注文金額_調整" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_調整" runat="server" ControlToValidate="txt注文金額_調整" ErrorMessage="調整を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_調整" runat="server" ControlToValidate="txt注文金額_調整" Operator="DataTypeCheck" Type="Integer" ErrorMessage="調整は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_調整" runat="server" TargetControlID="vreq注文金額_調整" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_調整" runat="server" TargetControlID="vcmp注文金額_調整" /></td></tr>
        <tr><th>消費税</th><td><asp:TextBox ID="txt注文金額_消費税" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_消費税" runat="server" ControlToValidate="txt注文金額_消費税" ErrorMessage="消費税を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_消費税" runat="server" ControlToValidate="txt注文金額_消費税" Operator="DataTypeCheck" Type="Integer" ErrorMessage="消費税は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_消費税" runat="server" TargetControlID="vreq注文金額_消費税" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_消費税" runat="server" TargetControlID="vcmp注文金額_消費税" /></td></tr>
        <tr><th>合計</th><td><asp:TextBox ID="txt注文金額_合計" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文金額_合計" runat="server" ControlToValidate="txt注文金額_合計" ErrorMessage="合計を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文金額_合計" runat="server" ControlToValidate="txt注文金額_合計" Operator="DataTypeCheck" Type="Integer" ErrorMessage="合計は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文金額_合計" runat="server" TargetControlID="vreq注文金額_合計" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文金額_合計" runat="server" TargetControlID="vcmp注文金額_合計" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <asp:Label ID="lblメッセージ" runat="server" />
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtnキャンセル" runat="server" Text="キャンセル" CausesValidation="false" OnClick="clbtnキャンセル_Click" />
    <fl:CoolButton ID="clbtn出荷保留" runat="server" Text="出荷保留" CausesValidation="false" OnClick="clbtn出荷保留_Click" />
    <fl:CoolButton ID="clbtn出荷保留解除" runat="server" Text="出荷保留解除" CausesValidation="false" OnClick="clbtn出荷保留解除_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
