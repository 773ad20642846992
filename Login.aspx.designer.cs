public partial class Login
{
    protected global::System.Web.UI.WebControls.TextBox txtSurveyID;
    protected global::System.Web.UI.WebControls.Label lblBadLogin;
}
