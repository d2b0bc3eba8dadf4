<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.DueIn.入庫予定明細Modify" Title="入庫予定明細修正" %>
<%@ Register TagPrefix="uc" TagName="ItemSelect" Src="~/Common/Controls/SubControls/ItemSelect.ascx" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>入庫予定明細修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <asp:PlaceHolder ID="plhUnchangableState" runat="server"><p><asp:Label ID="lblメッセージ" runat="server" Text="このステータスの明細は修正できません。" /></p></asp:PlaceHolder>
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
</asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterFooterRight" runat="server">
    <asp:PlaceHolder ID="plhChangableState" runat="server">
        <asp:Label ID="lblMessage" runat="server" />
        <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" OnClick="clbtnリセット_Click" CausesValidation="false" />
        <fl:CoolButton ID="clbtn修正" runat="server" Text="修正" OnClick="clbtn修正_Click" />
        <fl:CoolButton ID="clbtnキャンセル" runat="server" Text="キャンセル" OnClick="clbtnキャンセル_Click" CausesValidation="false" />
    </asp:PlaceHolder>
</asp:Content>
