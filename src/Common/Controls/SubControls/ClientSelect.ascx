<%@ Control Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ClientSelect" %>
<asp:TextBox ID="txt得意先コード" runat="server" Columns="12" />
<asp:RequiredFieldValidator ID="vreq得意先コード" runat="server" ControlToValidate="txt得意先コード" ErrorMessage="得意先を選択してください。" Enabled="false" />
<ajaxToolkit:ValidatorCalloutExtender ID="vcreq得意先コード" runat="server" TargetControlID="vreq得意先コード" />
<asp:TextBox ID="txt得意先名" runat="server" ReadOnly="true" />
<fl:CoolButton ID="clbtn得意先検索" runat="server" Text="得意先検索" CausesValidation="false" />
<fl:CoolButton ID="clbtnクリア" runat="server" Text="クリア" CausesValidation="false" OnClick="clbtnクリア_Click" />
<asp:CustomValidator ID="vcst得意先コード_存在" runat="server" ControlToValidate="txt得意先コード" />
<ajaxToolkit:ValidatorCalloutExtender ID="vccst得意先コード_存在" runat="server" TargetControlID="vcst得意先コード_存在" />
<asp:Label ID="lbl得意先名" runat="server" />
<asp:Button ID="btnDummyTarget" runat="server" style="display:none" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender" runat="server" TargetControlID="clbtn得意先検索" PopupControlID="pnlSelectClient" CancelControlID="btn閉じる" />
<asp:Panel ID="pnlSelectClient" runat="server">
    <asp:UpdatePanel ID="upnl郵便番号" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <h2>得意先選択</h2>
            <table>
                <tr><th>得意先コード</th><td><asp:TextBox ID="txt得意先_得意先コード" runat="server" /></td></tr>
                <tr><th>得意先名</th><td><asp:TextBox ID="txt得意先_得意先名" runat="server" /></td></tr>
                <tr><th>得意先名カナ</th><td><asp:TextBox ID="txt得意先_得意先名カナ" runat="server" /></td></tr>
            </table>
            <fl:CoolButton ID="clbtn検索" runat="server" Text="検索" ValidationGroup="ClientSelect" OnClick="clbtn検索_Click" />
            <fl:CoolButton ID="clbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="clbtnリセット_Click" />
            <asp:PlaceHolder ID="plh得意先List" runat="server" Visible="false">
                <p><asp:Label ID="lbl得意先AllCount" runat="server" /><asp:Label ID="lbl得意先CountUnit" runat="server" Text="件" />
                    <fm:PageSize ID="uctl得意先PageSize" runat="server" OnSelectedIndexChanged="uctl得意先PageSize_SelectedIndexChanged" /></p>
                <asp:DataGrid ID="dgd得意先List" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true" CssClass="grid"
                    OnSortCommand="dgd得意先List_SortCommand" OnPageIndexChanged="dgd得意先List_PageIndexChanged" OnItemDataBound="dgd得意先List_ClientDataBound" OnItemCommand="dgd得意先List_ClientCommand">
                    <PagerStyle Mode="NumericPages" />
                    <Columns>
                        <asp:TemplateColumn>
                            <ItemTemplate><asp:LinkButton ID="lnk" runat="server" CausesValidation="false" CommandArgument='<%# Eval("得意先_得意先ID") %>' Text="選択" /></ItemTemplate>
                        </asp:TemplateColumn>
                        <asp:BoundColumn DataField="得意先_得意先コード" HeaderText="得意先コード" SortExpression="得意先.得意先コード" />
                        <asp:BoundColumn DataField="得意先_得意先名" HeaderText="得意先名" SortExpression="得意先.得意先名" />
                    </Columns>
                </asp:DataGrid>
            </asp:PlaceHolder>
            <asp:Button ID="btn閉じる" runat="server" Text="閉じる" CausesValidation="false" OnClick="btn閉じる_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="updprgContent" runat="server" AssociatedUpdatePanelID="upnl郵便番号"><ProgressTemplate>処理中...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
