<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Youth Survey</h1>
    <p>Thank you for taking part. <a href="Login.aspx">Sign in with your survey ID</a> to begin.</p>
</asp:Content>
