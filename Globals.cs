/// <summary>
/// Values kept in the visitor's session. seventeen is "true" when the signed-in youth takes the
/// full survey, "false" for the 19/21 follow-up wave.
/// </summary>
public static class Globals
{
    public static string seventeen
    {
        get { return (string)System.Web.HttpContext.Current.Session["seventeen"]; }
        set { System.Web.HttpContext.Current.Session["seventeen"] = value; }
    }
}
