public partial class Consent
{
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyYes;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyNo;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyIncapac;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyAwolp;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyDeceased;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyIncarcerated;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyNoLocate;
    protected global::System.Web.UI.WebControls.RadioButton rdoSurveyParentDecl;
    protected global::System.Web.UI.WebControls.Label lblConsent;
}
