<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="Consent" EnableEventValidation="false" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Consent</h1>
    <p>Do you agree to take the survey?</p>
    <asp:RadioButton ID="rdoSurveyYes" runat="server" GroupName="consent" Text="Yes, I agree to take the survey." /><br />
    <asp:RadioButton ID="rdoSurveyNo" runat="server" GroupName="consent" Text="No, I decline to take the survey." /><br />
    <asp:RadioButton ID="rdoSurveyIncapac" runat="server" GroupName="consent" Text="The youth is incapacitated." /><br />
    <asp:RadioButton ID="rdoSurveyAwolp" runat="server" GroupName="consent" Text="The youth has run away or is missing." /><br />
    <asp:RadioButton ID="rdoSurveyDeceased" runat="server" GroupName="consent" Text="The youth is deceased." /><br />
    <asp:RadioButton ID="rdoSurveyIncarcerated" runat="server" GroupName="consent" Text="The youth is incarcerated." /><br />
    <asp:RadioButton ID="rdoSurveyNoLocate" runat="server" GroupName="consent" Text="The youth could not be located." /><br />
    <asp:RadioButton ID="rdoSurveyParentDecl" runat="server" GroupName="consent" Text="The parent or guardian declined." /><br />
    <p><asp:Button ID="btnSubmitToSurvey" runat="server" Text="Continue" OnClick="btnSubmitToSurvey_Click" /></p>
    <p><asp:Label ID="lblConsent" runat="server" /></p>
</asp:Content>
