<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Order.注文明細Register" Title="注文明細登録" %>
<%@ Register Src="~/Common/Controls/SubControls/ItemSelect.ascx" TagPrefix="uc" TagName="ItemSelect" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>注文明細登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>商品</th><td><uc:ItemSelect ID="item注文明細_商品ID" runat="server" OnSelectedItemChanged="item注文明細_商品ID_SelectedItemChanged" /></td></tr>
        <tr><th>数量</th><td><asp:TextBox ID="txt注文明細_数量" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文明細_数量" runat="server" ControlToValidate="txt注文明細_数量" ErrorMessage="数量を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文明細_数量" runat="server" ControlToValidate="txt注文明細_数量" Operator="DataTypeCheck" Type="Integer" ErrorMessage="数量は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文明細_数量" runat="server" TargetControlID="vreq注文明細_数量" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文明細_数量" runat="server" TargetControlID="vcmp注文明細_数量" /></td></tr>
        <tr><th>販売単価</th><td><asp:TextBox ID="txt注文明細_販売単価" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文明細_販売単価" runat="server" ControlToValidate="txt注文明細_販売単価" ErrorMessage="販売単価を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文明細_販売単価" runat="server" ControlToValidate="txt注文明細_販売単価" Operator="DataTypeCheck" Type="Integer" ErrorMessage="販売単価は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文明細_販売単価" runat="server" TargetControlID="vreq注文明細_販売単価" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文明細_販売単価" runat="server" TargetControlID="vcmp注文明細_販売単価" /></td></tr>
        <tr><th>税区分</th><td><fcode:CodeDropDownList ID="cdl注文明細_税区分" runat="server" 名称種別コード="税区分" /></td></tr>
        <tr><th>消費税</th><td><asp:TextBox ID="txt注文明細_消費税" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文明細_消費税" runat="server" ControlToValidate="txt注文明細_消費税" ErrorMessage="消費税を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文明細_消費税" runat="server" ControlToValidate="txt注文明細_消費税" Operator="DataTypeCheck" Type="Integer" ErrorMessage="消費税は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文明細_消費税" runat="server" TargetControlID="vreq注文明細_消費税" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文明細_消費税" runat="server" TargetControlID="vcmp注文明細_消費税" /></td></tr>
        <tr><th>販売価格</th><td><asp:TextBox ID="txt注文明細_販売価格" runat="server" />
            <asp:RequiredFieldValidator ID="vreq注文明細_販売価格" runat="server" ControlToValidate="txt注文明細_販売価格" ErrorMessage="販売価格を入力してください。" Display="Dynamic" />
            <asp:CompareValidator ID="vcmp注文明細_販売価格" runat="server" ControlToValidate="txt注文明細_販売価格" Operator="DataTypeCheck" Type="Integer" ErrorMessage="販売価格は数値で入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq注文明細_販売価格" runat="server" TargetControlID="vreq注文明細_販売価格" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vccmp注文明細_販売価格" runat="server" TargetControlID="vcmp注文明細_販売価格" /></td></tr>
        <asp:PlaceHolder ID="plh印字" runat="server">
            <tr><th>ピッキングリスト印字</th><td><fcode:CodeRadioButtonList ID="crl注文明細_ピッキングリスト印字" runat="server" 名称種別コード="ピッキングリスト印字" /></td></tr>
            <tr><th>納品書印字</th><td><fcode:CodeRadioButtonList ID="crl注文明細_納品書印字" runat="server" 名称種別コード="納品書印字" /></td></tr>
        </asp:PlaceHolder>
    </table>
    <p><asp:Label ID="lblMessage" runat="server" /></p>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
    <fl:CoolButton ID="clbtn連続登録" runat="server" Text="連続登録" OnClick="clbtn連続登録_Click" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" CausesValidation="false" OnClick="clbtn戻る_Click" />
</asp:Content>
