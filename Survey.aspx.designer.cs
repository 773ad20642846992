public partial class _Survey
{
    protected global::System.Web.UI.WebControls.PlaceHolder plcSurvey;
}
