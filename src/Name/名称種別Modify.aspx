<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.Master" Inherits="Fenroto.Logistics.Customer.Web.Name.名称種別Modify" Title="名称種別修正" %>
<asp:Content ContentPlaceHolderID="cplhMasterHeader" runat="server"><h1>名称種別修正</h1></asp:Content>
<asp:Content ContentPlaceHolderID="cplhMasterContent" runat="server">
    <table>
        <tr><th>名称種別コード</th><td><asp:Label ID="lbl名称種別_名称種別コード" runat="server" /></td></tr>
        <tr><th>名称種別名</th><td>
            <asp:TextBox ID="txt名称種別_名称種別名" runat="server" />
            <asp:RequiredFieldValidator ID="vreq名称種別_名称種別名" runat="server" ControlToValidate="txt名称種別_名称種別名" Text="名称種別名を入力してください。" Display="Dynamic" />
            <ajaxToolkit:ValidatorCalloutExtender ID="vcreq名称種別_名称種別名" runat="server" TargetControlID="vreq名称種別_名称種別名" /></td></tr>
        <tr><th>更新日</th><td><asp:Label ID="lbl名称種別_更新日" runat="server" /></td></tr>
    </table>
    <h2>名称</h2>
    <asp:PlaceHolder ID="plh名称List" runat="server">
        <p><asp:Label ID="lbl名称AllCount" runat="server" /><asp:Label ID="lbl名称CountUnit" runat="server" Text="件" />
            <fl:CoolButton ID="clbtn名称登録" runat="server" Text="名称登録" CausesValidation="false" OnClick="clbtn名称登録_Click" /></p>
        <asp:DataGrid ID="dgd名称List" runat="server" AutoGenerateColumns="false" CssClass="grid" OnLoad="dgd名称List_Load" OnItemCommand="dgd名称List_ItemCommand">
            <Columns>
                <asp:TemplateColumn HeaderText="名称コード">
                    <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" Text='<%# Eval("名称_名称コード") %>' /></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="名称_名称値1" HeaderText="名称値1" />
                <asp:BoundColumn DataField="名称_表示順" HeaderText="表示順" />
                <asp:BoundColumn DataField="名称_初期表示" HeaderText="初期表示" />
            </Columns>
        </asp:DataGrid>
        <asp:CustomValidator ID="vcst名称List" runat="server" OnServerValidate="vcst名称List_ServerValidate" Text="名称を登録してください。" Display="Dynamic" />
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
