<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.ItemGarsavo.商品Search" Title="商品検索" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>商品検索</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>商品名</th><td><asp:TextBox ID="txt商品_商品名" runat="server" /></td></tr>
        <tr><th>副題名</th><td><asp:TextBox ID="txt商品JASC_副題名" runat="server" /></td></tr>
        <tr><th>担当者</th><td><asp:TextBox ID="txt商品JASC_担当者" runat="server" /></td></tr>
        <tr><th>記入者</th><td><asp:TextBox ID="txt商品JASC_記入者" runat="server" /></td></tr>
        <tr><th>出荷状況</th><td><asp:DropDownList ID="ddl出荷状況" runat="server" /></td></tr>
        <tr><th>型番</th><td><asp:TextBox ID="txt商品_型番" runat="server" /></td></tr>
        <tr><th>種別</th><td><asp:TextBox ID="txt商品JASC_種別" runat="server" /></td></tr>
        <tr><th>メディア</th><td><asp:TextBox ID="txt商品JASC_メディア" runat="server" /></td></tr>
        <tr><th>テープ番号</th><td><asp:TextBox ID="txt商品JASC_テープ番号" runat="server" /></td></tr>
        <tr><th>内部用備考</th><td><asp:TextBox ID="txt商品JASC_内部用備考" runat="server" /></td></tr>
        <tr><th>部課コード</th><td><fcode:CodeDropDownList ID="cdl部課コード" runat="server" 名称種別コード="部課コード" AppendBlank="true" /></td></tr>
        <tr><th>倉庫番号</th><td><asp:TextBox ID="txt商品JASC_倉庫番号" runat="server" /></td></tr>
        <tr><th>枝番</th><td><asp:TextBox ID="txt商品JASC_枝番" runat="server" /></td></tr>
        <tr><th>制作日</th><td><asp:TextBox ID="txt商品JASC_制作日年" runat="server" MaxLength="4" Columns="4" />年
            <asp:CompareValidator ID="vcmp商品JASC_制作日年" runat="server" ControlToValidate="txt商品JASC_制作日年" Operator="GreaterThanEqual" ValueToCompare="1" Type="Integer" Text="制作日の年は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品JASC_制作日年" runat="server" TargetControlID="vcmp商品JASC_制作日年" />
            <asp:TextBox ID="txt商品JASC_制作日月" runat="server" MaxLength="2" Columns="2" />月
            <asp:CompareValidator ID="vcmp商品JASC_制作日月Greater" runat="server" ControlToValidate="txt商品JASC_制作日月" Operator="GreaterThanEqual" ValueToCompare="1" Type="Integer" Text="制作日の月は1～12で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品JASC_制作日月Greater" runat="server" TargetControlID="vcmp商品JASC_制作日月Greater" />
            <asp:CompareValidator ID="vcmp商品JASC_制作日月Less" runat="server" ControlToValidate="txt商品JASC_制作日月" Operator="LessThanEqual" ValueToCompare="12" Type="Integer" Text="制作日の月は1～12で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp商品JASC_制作日月Less" runat="server" TargetControlID="vcmp商品JASC_制作日月Less" /></td></tr>
        <tr><th>登録日</th><td><fdate:MaskedDateBox ID="mdx商品JASC_登録日From" runat="server" /> ～ <fdate:MaskedDateBox ID="mdx商品JASC_登録日To" runat="server" /></td></tr>
        <tr><th>備考</th><td><asp:TextBox ID="txt商品_備考" runat="server" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" OnClick="clbtn検索_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" CausesValidation="false" OnClick="clbtn登録_Click" />
</asp:Content>
