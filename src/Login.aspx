<%@ Page Language="C#" AutoEventWireup="true" Inherits="Fenroto.Logistics.Customer.Web.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>ログイン</title>
    <link rel="stylesheet" href="~/Common/Styles/Site.css" />
</head>
<body>
    <form id="form1" runat="server" defaultbutton="cbtnログイン">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager" runat="server" />
        <fjs:Script ID="Script" runat="server" />
        <asp:UpdatePanel ID="upnlログイン" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlLogin" runat="server" CssClass="login">
                    <asp:Image ID="imgログイン" runat="server" ImageUrl="~/Common/Images/logo.svg" AlternateText="ログイン" />
                    <table>
                        <tr>
                            <th><asp:Label ID="lblログインID" runat="server" Text="ログインID" AssociatedControlID="txtログインID" /></th>
                            <td>
                                <asp:TextBox ID="txtログインID" runat="server" />
                                <asp:RequiredFieldValidator ID="vreqログインID" runat="server" ControlToValidate="txtログインID" ErrorMessage="ログインIDを入力してください。" Text="ログインIDを入力してください。" Display="Dynamic" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="vcreqログインID" runat="server" TargetControlID="vreqログインID" />
                            </td>
                        </tr>
                        <tr>
                            <th><asp:Label ID="lblパスワード" runat="server" Text="パスワード" AssociatedControlID="txtパスワード" /></th>
                            <td>
                                <asp:TextBox ID="txtパスワード" runat="server" TextMode="Password" />
                                <asp:RequiredFieldValidator ID="vreqパスワード" runat="server" ControlToValidate="txtパスワード" ErrorMessage="パスワードを入力してください。" Text="パスワードを入力してください。" Display="Dynamic" />
                                <ajaxToolkit:ValidatorCalloutExtender ID="vcreqパスワード" runat="server" TargetControlID="vreqパスワード" />
                            </td>
                        </tr>
                    </table>
                    <fl:CoolButton ID="cbtnログイン" runat="server" Text="ログイン" OnClick="cbtnログイン_Click" />
                    <fl:CoolButton ID="cbtnリセット" runat="server" Text="リセット" CausesValidation="false" OnClick="cbtnリセット_Click" />
                    <p><asp:Label ID="lblMessage" runat="server" CssClass="message-error" /></p>
                    <fm:Message ID="Message" runat="server" />
                </asp:Panel>
                <ajaxToolkit:RoundedCornersExtender ID="RoundedCornersExtender" runat="server" TargetControlID="pnlLogin" Radius="6" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress ID="UpdateProgress" runat="server" AssociatedUpdatePanelID="upnlログイン">
            <ProgressTemplate>処理中...</ProgressTemplate>
        </asp:UpdateProgress>
    </form>
</body>
</html>
