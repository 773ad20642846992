<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Sign in</h1>
    <p>Survey ID: <asp:TextBox ID="txtSurveyID" runat="server" MaxLength="10" /></p>
    <p><asp:Button ID="btnLoginSubmit" runat="server" Text="Sign in" OnClick="btnLoginSubmit_Click" /></p>
    <p><asp:Label ID="lblBadLogin" runat="server" /></p>
</asp:Content>
