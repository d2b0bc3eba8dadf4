<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品Modify" Title="商品修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>商品ID</th><td><asp:Label ID="lbl商品_商品ID" runat="server" /></td></tr>
        <tr><th>商品コード</th><td><asp:TextBox ID="txt商品_商品コード" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_商品コード" runat="server" ControlToValidate="txt商品_商品コード" Text="商品コードを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_商品コード" runat="server" TargetControlID="vreq商品_商品コード" /></td></tr>
        <tr><th>商品名</th><td><asp:TextBox ID="txt商品_商品名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_商品名" runat="server" ControlToValidate="txt商品_商品名" Text="商品名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_商品名" runat="server" TargetControlID="vreq商品_商品名" /></td></tr>
        <tr><th>商品名カナ</th><td><asp:TextBox ID="txt商品_商品名カナ" runat="server" /></td></tr>
        <tr><th>副題名</th><td><asp:TextBox ID="txt商品_商品JASC_副題名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_商品JASC_副題名" runat="server" ControlToValidate="txt商品_商品JASC_副題名" Text="副題名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_商品JASC_副題名" runat="server" TargetControlID="vreq商品_商品JASC_副題名" /></td></tr>
        <tr><th>ファイル区分</th><td><asp:TextBox ID="txt商品_商品JASC_ファイル区分" runat="server" /></td></tr>
        <tr><th>部課コード</th><td><asp:TextBox ID="txt商品_商品JASC_部課コード" runat="server" /></td></tr>
        <tr><th>フィルム区分1</th><td><asp:TextBox ID="txt商品_商品JASC_フィルム区分1" runat="server" /></td></tr>
        <tr><th>フィルム区分2</th><td><asp:TextBox ID="txt商品_商品JASC_フィルム区分2" runat="server" /></td></tr>
        <tr><th>倉庫フィルム番号</th><td><asp:TextBox ID="txt商品_商品JASC_倉庫フィルム番号" runat="server" /></td></tr>
        <tr><th>枝番</th><td><asp:TextBox ID="txt商品_商品JASC_枝番" runat="server" /></td></tr>
        <tr><th>お客様フィルム番号1</th><td><asp:TextBox ID="txt商品_商品JASC_お客様フィルム番号1" runat="server" /></td></tr>
        <tr><th>お客様フィルム番号2</th><td><asp:TextBox ID="txt商品_商品JASC_お客様フィルム番号2" runat="server" /></td></tr>
        <tr><th>スポンサー番号</th><td><asp:TextBox ID="txt商品_商品JASC_スポンサー番号" runat="server" /></td></tr>
        <tr><th>スポンサー名</th><td><asp:TextBox ID="txt商品_商品JASC_スポンサー名" runat="server" /></td></tr>
        <tr><th>代理店番号</th><td><asp:TextBox ID="txt商品_商品JASC_代理店番号" runat="server" /></td></tr>
        <tr><th>代理店名</th><td><asp:TextBox ID="txt商品_商品JASC_代理店名" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt商品_型番" runat="server" /></td></tr>
        <tr><th>種別</th><td><asp:TextBox ID="txt商品_商品JASC_種別" runat="server" /></td></tr>
        <tr><th>メディア</th><td><asp:TextBox ID="txt商品_商品JASC_メディア" runat="server" /></td></tr>
        <tr><th>形状タイプ</th><td><asp:TextBox ID="txt商品_商品JASC_形状タイプ" runat="server" /></td></tr>
        <tr><th>制作日</th><td><fdate:MaskedDateBox ID="mdx商品_商品JASC_制作日日付型" runat="server" /></td></tr>
        <tr><th>制作日(文字)</th><td><asp:TextBox ID="txt商品_商品JASC_制作日" runat="server" /></td></tr>
        <tr><th>廃棄予定日</th><td><fdate:MaskedDateBox ID="mdx商品_商品JASC_廃棄予定日日付型" runat="server" /></td></tr>
        <tr><th>廃棄予定日(文字)</th><td><asp:TextBox ID="txt商品_商品JASC_廃棄予定日" runat="server" /></td></tr>
        <tr><th>入庫日</th><td><fdate:MaskedDateBox ID="mdx商品_商品JASC_入庫日日付型" runat="server" /></td></tr>
        <tr><th>入庫日(文字)</th><td><asp:TextBox ID="txt商品_商品JASC_入庫日" runat="server" /></td></tr>
        <tr><th>放送日</th><td><asp:TextBox ID="txt商品_商品JASC_放送日" runat="server" /></td></tr>
        <tr><th>担当者名1</th><td><asp:TextBox ID="txt商品_商品JASC_担当者名1" runat="server" /></td></tr>
        <tr><th>担当者名2</th><td><asp:TextBox ID="txt商品_商品JASC_担当者名2" runat="server" /></td></tr>
        <tr><th>担当者</th><td><asp:TextBox ID="txt商品_商品JASC_担当者" runat="server" /></td></tr>
        <tr><th>記入者</th><td><asp:TextBox ID="txt商品_商品JASC_記入者" runat="server" /></td></tr>
        <tr><th>再利用</th><td><asp:TextBox ID="txt商品_商品JASC_再利用" runat="server" /></td></tr>
        <tr><th>出所</th><td><asp:TextBox ID="txt商品_商品JASC_出所" runat="server" /></td></tr>
        <tr><th>FLG1</th><td><asp:TextBox ID="txt商品_商品JASC_FLG1" runat="server" /></td></tr>
        <tr><th>FLG2</th><td><asp:TextBox ID="txt商品_商品JASC_FLG2" runat="server" /></td></tr>
        <tr><th>FLG3</th><td><asp:TextBox ID="txt商品_商品JASC_FLG3" runat="server" /></td></tr>
        <tr><th>番号</th><td><asp:TextBox ID="txt商品_商品JASC_番号" runat="server" /></td></tr>
        <tr><th>データ取込日</th><td><asp:TextBox ID="txt商品_商品JASC_データ取込日" runat="server" /></td></tr>
        <tr><th>更新FLG</th><td><asp:TextBox ID="txt商品_商品JASC_更新FLG" runat="server" /></td></tr>
        <tr><th>取込FLG</th><td><asp:TextBox ID="txt商品_商品JASC_取込FLG" runat="server" /></td></tr>
        <tr><th>内部用備考</th><td><ftb:MultiLineTextBox ID="txt商品_商品JASC_内部用備考" runat="server" /></td></tr>
        <tr><th>テープ番号</th><td><ftb:MultiLineTextBox ID="txt商品_商品JASC_テープ番号" runat="server" /></td></tr>
        <tr><th>登録日</th><td><asp:Label ID="lbl商品_商品JASC_登録日" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh商品_仕入先ID" runat="server"><tr><th>仕入先</th><td><asp:DropDownList ID="ddl商品_仕入先ID" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_仕入先ID" runat="server" ControlToValidate="ddl商品_仕入先ID" Text="仕入先を選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_仕入先ID" runat="server" TargetControlID="vreq商品_仕入先ID" /></td></tr></asp:PlaceHolder>
        <tr><th>JANコード</th><td><asp:TextBox ID="txt商品_JANコード" runat="server" /></td></tr>
        <asp:PlaceHolder ID="plh商品_カテゴリID" runat="server"><tr><th>カテゴリ</th><td><asp:DropDownList ID="ddl商品_カテゴリID" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_カテゴリID" runat="server" ControlToValidate="ddl商品_カテゴリID" Text="カテゴリを選択してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_カテゴリID" runat="server" TargetControlID="vreq商品_カテゴリID" /></td></tr></asp:PlaceHolder>
        <tr><th>色</th><td><asp:TextBox ID="txt商品_色" runat="server" /></td></tr>
        <tr><th>サイズ</th><td><asp:TextBox ID="txt商品_サイズ" runat="server" /></td></tr>
        <tr><th>備考</th><td><ftb:MultiLineTextBox ID="txa商品_備考" runat="server" /></td></tr>
        <tr><th>割れ物</th><td><fcode:CodeRadioButtonList ID="crl商品_割れ物" runat="server" 名称種別コード="割れ物" /></td></tr>
        <tr><th>単価管理</th><td><fcode:CodeRadioButtonList ID="crl商品_単価管理" runat="server" 名称種別コード="単価管理" AutoPostBack="true" OnPreRender="crl商品_単価管理_PreRender" /></td></tr>
        <asp:PlaceHolder ID="plh商品_単価管理" runat="server">
        <tr><th>仕入単価</th><td><asp:TextBox ID="txt商品単価_仕入単価" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品単価_仕入単価" runat="server" ControlToValidate="txt商品単価_仕入単価" Text="仕入単価を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品単価_仕入単価" runat="server" TargetControlID="vreq商品単価_仕入単価" />
            <asp:CompareValidator ID="vcmp商品単価_仕入単価" runat="server" ControlToValidate="txt商品単価_仕入単価" Operator="DataTypeCheck" Type="Integer" Text="仕入単価は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品単価_仕入単価" runat="server" TargetControlID="vcmp商品単価_仕入単価" /></td></tr>
        <tr><th>販売単価</th><td><asp:TextBox ID="txt商品単価_販売単価" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品単価_販売単価" runat="server" ControlToValidate="txt商品単価_販売単価" Text="販売単価を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品単価_販売単価" runat="server" TargetControlID="vreq商品単価_販売単価" />
            <asp:CompareValidator ID="vcmp商品単価_販売単価" runat="server" ControlToValidate="txt商品単価_販売単価" Operator="DataTypeCheck" Type="Integer" Text="販売単価は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品単価_販売単価" runat="server" TargetControlID="vcmp商品単価_販売単価" /></td></tr>
        <tr><th>税区分</th><td><fcode:CodeDropDownList ID="cdl商品単価_税区分" runat="server" 名称種別コード="税区分" /></td></tr>
        <tr><th>消費税</th><td><asp:TextBox ID="txt商品単価_消費税" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品単価_消費税" runat="server" ControlToValidate="txt商品単価_消費税" Text="消費税を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品単価_消費税" runat="server" TargetControlID="vreq商品単価_消費税" />
            <asp:CompareValidator ID="vcmp商品単価_消費税" runat="server" ControlToValidate="txt商品単価_消費税" Operator="DataTypeCheck" Type="Integer" Text="消費税は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品単価_消費税" runat="server" TargetControlID="vcmp商品単価_消費税" /></td></tr>
        </asp:PlaceHolder>
    </table>
    <p><asp:Label ID="lbl商品管理情報メッセージ" runat="server" Text="在庫管理をしない商品は、ロット・有効期限・状態・シリアル・ラベル・発注点・セットの管理もしません。" /></p>
    <table>
        <tr><th>在庫管理</th><td><fcode:CodeRadioButtonList ID="crl商品_在庫管理" runat="server" 名称種別コード="在庫管理" AutoPostBack="true" OnSelectedIndexChanged="crl商品_在庫管理_SelectedIndexChanged" /></td></tr>
        <tr><th>ロット管理</th><td><fcode:CodeRadioButtonList ID="crl商品_ロット管理" runat="server" 名称種別コード="ロット管理" /></td></tr>
        <tr><th>有効期限管理</th><td><fcode:CodeRadioButtonList ID="crl商品_有効期限管理" runat="server" 名称種別コード="有効期限管理" /></td></tr>
        <tr><th>状態管理</th><td><fcode:CodeRadioButtonList ID="crl商品_状態管理" runat="server" 名称種別コード="状態管理" /></td></tr>
        <tr><th>シリアル管理</th><td><fcode:CodeRadioButtonList ID="crl商品_シリアル管理" runat="server" 名称種別コード="シリアル管理" /></td></tr>
        <tr><th>ラベル出力</th><td><fcode:CodeRadioButtonList ID="crl商品_ラベル出力" runat="server" 名称種別コード="ラベル出力" /></td></tr>
        <tr><th>ピッキングリスト印字</th><td><fcode:CodeRadioButtonList ID="crl商品_ピッキングリスト印字" runat="server" 名称種別コード="ピッキングリスト印字" /></td></tr>
        <tr><th>納品書印字</th><td><fcode:CodeRadioButtonList ID="crl商品_納品書印字" runat="server" 名称種別コード="納品書印字" /></td></tr>
        <asp:PlaceHolder ID="plh簡易表示1" runat="server">
        <tr><th>入庫単位</th><td><fcode:CodeDropDownList ID="cdl商品_入庫単位" runat="server" 名称種別コード="単位" /></td></tr>
        <tr><th>入数</th><td><asp:TextBox ID="txt商品_入数" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_入数" runat="server" ControlToValidate="txt商品_入数" Text="入数を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_入数" runat="server" TargetControlID="vreq商品_入数" />
            <asp:CompareValidator ID="vcmp商品_入数" runat="server" ControlToValidate="txt商品_入数" Operator="DataTypeCheck" Type="Integer" Text="入数は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品_入数" runat="server" TargetControlID="vcmp商品_入数" /></td></tr>
        <tr><th>出荷単位</th><td><fcode:CodeDropDownList ID="cdl商品_出荷単位" runat="server" 名称種別コード="単位" /></td></tr>
        <tr><th>出荷単位数</th><td><asp:TextBox ID="txt商品_出荷単位数" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品_出荷単位数" runat="server" ControlToValidate="txt商品_出荷単位数" Text="出荷単位数を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品_出荷単位数" runat="server" TargetControlID="vreq商品_出荷単位数" />
            <asp:CompareValidator ID="vcmp商品_出荷単位数" runat="server" ControlToValidate="txt商品_出荷単位数" Operator="DataTypeCheck" Type="Integer" Text="出荷単位数は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品_出荷単位数" runat="server" TargetControlID="vcmp商品_出荷単位数" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>発注点管理</th><td><fcode:CodeRadioButtonList ID="crl商品_発注点管理" runat="server" 名称種別コード="発注点管理" AutoPostBack="true" OnPreRender="crl商品_発注点管理_PreRender" /></td></tr>
        <asp:PlaceHolder ID="plh商品_商品発注点" runat="server">
        <tr><th>発注点</th><td><asp:TextBox ID="txt商品発注点_発注点" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品発注点_発注点" runat="server" ControlToValidate="txt商品発注点_発注点" Text="発注点を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品発注点_発注点" runat="server" TargetControlID="vreq商品発注点_発注点" />
            <asp:CompareValidator ID="vcmp商品発注点_発注点" runat="server" ControlToValidate="txt商品発注点_発注点" Operator="DataTypeCheck" Type="Integer" Text="発注点は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品発注点_発注点" runat="server" TargetControlID="vcmp商品発注点_発注点" /></td></tr>
        <tr><th>発注数</th><td><asp:TextBox ID="txt商品発注点_発注数" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品発注点_発注数" runat="server" ControlToValidate="txt商品発注点_発注数" Text="発注数を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品発注点_発注数" runat="server" TargetControlID="vreq商品発注点_発注数" />
            <asp:CompareValidator ID="vcmp商品発注点_発注数" runat="server" ControlToValidate="txt商品発注点_発注数" Operator="DataTypeCheck" Type="Integer" Text="発注数は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品発注点_発注数" runat="server" TargetControlID="vcmp商品発注点_発注数" /></td></tr>
        <tr><th>発注ロット</th><td><asp:TextBox ID="txt商品発注点_発注ロット" runat="server" />
            <asp:RequiredFieldValidator ID="vreq商品発注点_発注ロット" runat="server" ControlToValidate="txt商品発注点_発注ロット" Text="発注ロットを入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq商品発注点_発注ロット" runat="server" TargetControlID="vreq商品発注点_発注ロット" />
            <asp:CompareValidator ID="vcmp商品発注点_発注ロット" runat="server" ControlToValidate="txt商品発注点_発注ロット" Operator="DataTypeCheck" Type="Integer" Text="発注ロットは数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品発注点_発注ロット" runat="server" TargetControlID="vcmp商品発注点_発注ロット" /></td></tr>
        <tr><th>発注単位</th><td><fcode:CodeDropDownList ID="cdl商品発注点_発注単位" runat="server" 名称種別コード="単位" /></td></tr>
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="plh簡易表示2" runat="server">
        <tr><th>セット管理</th><td><fcode:CodeRadioButtonList ID="crl商品_セット管理" runat="server" 名称種別コード="セット管理" AutoPostBack="true" OnPreRender="crl商品_セット管理_PreRender" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>表示</th><td><fcode:CodeRadioButtonList ID="crl商品_表示" runat="server" 名称種別コード="表示" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl商品_更新日" runat="server" /></td></tr>
    </table>
    <h2 id="Set">商品セット</h2>
    <asp:PlaceHolder ID="plh商品セットList" runat="server">
    <p><asp:Label ID="lbl商品セットAllCount" runat="server" /><asp:Label ID="lbl商品セットCountUnit" runat="server" Text="件" />
        <fl:CoolButton ID="clbtn商品セット登録" runat="server" Text="商品セット登録" OnClick="clbtn商品セット登録_Click" /></p>
    <asp:DataGrid ID="dgd商品セットList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd商品セットList_Load" OnItemCommand="dgd商品セットList_ItemCommand">
        <Columns>
            <asp:ButtonColumn DataTextField="商品セット_構成商品ID" HeaderText="構成商品ID" CommandName="Select" CausesValidation="false" />
            <asp:BoundColumn DataField="商品セット_数量" HeaderText="数量" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <h2 id="Keyword">関連商品キーワード</h2>
    <asp:PlaceHolder ID="plh関連商品キーワードList" runat="server">
    <p><asp:Label ID="lbl関連商品キーワードAllCount" runat="server" /><asp:Label ID="lbl関連商品キーワードCountUnit" runat="server" Text="件" />
        <fl:CoolButton ID="clbtn関連商品キーワード登録" runat="server" Text="関連商品キーワード登録" OnClick="clbtn関連商品キーワード登録_Click" /></p>
    <asp:DataGrid ID="dgd関連商品キーワードList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd関連商品キーワードList_Load" OnItemCommand="dgd関連商品キーワードList_ItemCommand">
        <Columns>
            <asp:BoundColumn DataField="関連商品キーワード_商品キーワードID" HeaderText="商品キーワードID" />
            <asp:ButtonColumn DataTextField="関連商品キーワード_商品キーワード_商品キーワード名" HeaderText="商品キーワード名" CommandName="Select" CausesValidation="false" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
    <h2 id="Image">商品画像</h2>
    <asp:PlaceHolder ID="plh商品画像List" runat="server">
    <p><asp:Label ID="lbl商品画像AllCount" runat="server" /><asp:Label ID="lbl商品画像CountUnit" runat="server" Text="件" />
        <fl:CoolButton ID="clbtn商品画像登録" runat="server" Text="商品画像登録" OnClick="clbtn商品画像登録_Click" /></p>
    <asp:DataGrid ID="dgd商品画像List" runat="server" CssClass="grid" AutoGenerateColumns="false" OnLoad="dgd商品画像List_Load" OnItemCommand="dgd商品画像List_ItemCommand">
        <Columns>
            <asp:ButtonColumn DataTextField="商品画像_ファイル大名" HeaderText="ファイル名" CommandName="Select" CausesValidation="false" />
        </Columns>
    </asp:DataGrid>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn削除" runat="server" Text="削除" CausesValidation="false" OnClick="clbtn削除_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
