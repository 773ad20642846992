<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="ThanksNo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Thank you</h1>
    <p>Your answer has been recorded. No survey will be taken.</p>
</asp:Content>
