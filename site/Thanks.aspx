<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Thanks" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Thank you</h1>
    <p>Thank you for completing the survey. Your answers have been saved.</p>
</asp:Content>
