/// <summary>
/// Values kept across the site's requests. seventeen is "true" when the signed-in youth takes the
/// full survey, "false" for the 19/21 follow-up wave.
/// </summary>
public static class Globals
{
    public static string seventeen;
}
