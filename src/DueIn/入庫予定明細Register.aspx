<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.DueIn.入庫予定明細Register" Title="入庫予定明細登録" %>
<%@ Register TagPrefix="uc" TagName="ItemSelect" Src="~/Common/Controls/SubControls/ItemSelect.ascx" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫予定明細登録</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <p><asp:Label ID="lblMessage" runat="server" /></p>
    <table class="grid">
        <asp:PlaceHolder ID="plh入庫予定_仕入先ID" runat="server">
        <tr><th>仕入先</th><td><asp:Label ID="lbl仕入先" runat="server" /></td></tr>
        </asp:PlaceHolder>
        <tr><th>商品</th><td><uc:ItemSelect ID="item入庫予定明細_商品ID" runat="server" /></td></tr>
        <tr><th>予定数量</th><td><asp:TextBox ID="txt入庫予定明細_予定数量" runat="server" />
                <asp:RequiredFieldValidator ID="vreq入庫予定明細_予定数量" runat="server" ControlToValidate="txt入庫予定明細_予定数量" ErrorMessage="予定数量を入力してください。" Text="予定数量を入力してください。" Display="Dynamic" />
                <asp:CompareValidator ID="vcmp入庫予定明細_予定数量" runat="server" ControlToValidate="txt入庫予定明細_予定数量" Operator="GreaterThan" ValueToCompare="0" Type="Integer" ErrorMessage="予定数量は1以上の整数で入力してください。" Text="予定数量は1以上の整数で入力してください。" Display="Dynamic" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vcreq入庫予定明細_予定数量" runat="server" TargetControlID="vreq入庫予定明細_予定数量" />
                <ajaxToolkit:ValidatorCalloutExtender ID="vccmp入庫予定明細_予定数量" runat="server" TargetControlID="vcmp入庫予定明細_予定数量" /></td></tr>
    </table>
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterLeft" runat="server">
    <fl:CoolButton ID="clbtn戻る" runat="server" Text="戻る" OnClick="clbtn戻る_Click" CausesValidation="false" />
    <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <fl:CoolButton ID="clbtn連続登録" runat="server" Text="連続登録" OnClick="clbtn連続登録_Click" />
    <fl:CoolButton ID="clbtn登録" runat="server" Text="登録" OnClick="clbtn登録_Click" />
</asp:Content>
