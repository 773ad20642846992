/*
 * End-to-end tests drive the running site over HTTP through Visitor and check both the HTML each
 * page serves and the row Visitor.Saved reads back from the database. Each test inserts its own
 * youths with fresh ids, so tests need no shared data. A test walks the pages in the site's order:
 * sign-in, consent, contact details, survey, then save. That order is required because each page
 * reads session values the previous one set. One Visitor is one cookie jar and so one session; a
 * second Visitor is a separate session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

public class SiteTests
{
    /// <summary>
    /// xUnit builds a new SiteTests instance for every test, so each test starts with an empty
    /// cookie jar and no session.
    /// </summary>
    readonly Visitor visitor = new Visitor();

    /// <summary>
    /// Takes the distinct question numbers from input names, in order of first appearance; the
    /// several radio buttons named "q10" count once, as 10. The order matters because the tests
    /// compare the result to ordered ranges.
    /// </summary>
    static IEnumerable<int> QuestionsShown(string html) =>
        Regex.Matches(html, "name=\"q(\\d+)\"").Select(m => int.Parse(m.Groups[1].Value)).Distinct();

    /// <summary>
    /// Turns "key=value" strings into form fields, so "q19=N2" posts q19 with value N2; the same
    /// key given twice throws.
    /// </summary>
    static Dictionary<string, string> Answers(params string[] pairs) =>
        pairs.Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);

    // The jobs, one test each.

    [Fact]
    public async Task StartPageLeadsToSignIn()
    {
        var html = await visitor.Get("Default.aspx");
        Assert.Contains("href=\"Login.aspx\"", html);
        Assert.Contains("name=\"ctl00$MainContent$txtSurveyID\"", await visitor.Get("Login.aspx"));
    }

    [Fact]
    public async Task SignInReachesConsent()
    {
        var id = await Visitor.AddSeventeen();
        // The id is sent lowercased while AddYouth stores it in uppercase, so reaching Consent
        // shows that sign-in accepts the id regardless of case.
        await visitor.SignIn(id.ToLower());
        Assert.Equal("Consent.aspx", visitor.Page);
    }

    [Fact]
    public async Task ConsentDeclineSavesItsCompletionCode()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.SignIn(id);
        // Declining consent saves a row at once, with no survey answers, holding the completion
        // code and "D" in quest13.
        await visitor.Consent("rdoSurveyIncarcerated");
        Assert.Equal("ThanksNo.aspx", visitor.Page);
        var row = await Visitor.Saved(id);
        Assert.Equal("6", row["comp_code"]);
        Assert.Equal("D", row["quest13"]);
    }

    [Fact]
    public async Task CollInfoFillsTheSessionAndReachesSurvey()
    {
        var id = await Visitor.AddSeventeen();
        // The birth date is posted as MM/dd/yyyy and the phone with punctuation; the saved row
        // holds "2009-05-14" and the digits "5175551234".
        await visitor.ReachSurvey(id, ("txtFName", "Ann"), ("birthBDP", "05/14/2009"), ("genderDDLB", "F"),
            ("cmbState", "OH"), ("txtHomePhone", "(517)555-1234"), ("countyDDLB", "33"), ("txtZip", "48933"));
        Assert.Equal("Survey.aspx", visitor.Page);
        // The contact details are written only by this save, so finding them in the row shows the
        // session carried them from CollInfo to save.aspx.
        Assert.Equal("done", await visitor.Post("save.aspx", Answers("q1=Y")));
        var row = await Visitor.Saved(id);
        Assert.Equal(("Ann", "2009-05-14", "F", "OH"), (row["fname"], row["dob"], row["gender"], row["state_code"]));
        Assert.Equal(("5175551234", "33", "48933"), (row["home_ph"], row["fc_county"], row["zip_code"]));
    }

    [Fact]
    public async Task SurveyShowsTheFullVersionWithEducationCodes()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.ReachSurvey(id);
        // The full version lists questions 1 through 22 in order.
        Assert.Equal(Enumerable.Range(1, 22), QuestionsShown(visitor.Html));
        Assert.Contains("name=\"q10\" value=\"1\" /><label for=\"c101\">High school diploma or GED", visitor.Html);
        Assert.Contains("onclick=\"saveform()\"", visitor.Html);
    }

    [Fact]
    public async Task SaveRepliesDoneAndStoresTheAnswers()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.ReachSurvey(id);
        // Between reaching the survey and saving, a second session signs in a follow-up youth. The
        // first visitor's save still stores the full version, which shows the seventeen session
        // value belongs to each session.
        await new Visitor().SignIn(await Visitor.AddFollowUp());
        Assert.Equal("done", await visitor.Post("save.aspx", Answers("q1=Y", "q10=3", "q13=N", "q18=DK", "q22=Y")));
        var row = await Visitor.Saved(id);
        Assert.Equal(("1", "Y", "3", "N", "DK", "Y"),
            (row["comp_code"], row["quest1"], row["edu_code"], row["quest13"], row["quest18"], row["quest22"]));
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), row["survey_complete_dt"]);
    }

    [Fact]
    public async Task ThankYouPagesOpen()
    {
        Assert.Contains("Thank you for completing the survey.", await visitor.Get("Thanks.aspx"));
        Assert.Contains("No survey will be taken.", await visitor.Get("ThanksNo.aspx"));
    }

    // The rules and error paths the jobs rest on.

    [Fact]
    public async Task SignInOutcomes()
    {
        await visitor.SignIn("NOSUCHID");
        Assert.Contains("Invalid Survey ID Number", visitor.Html);

        // At 16 the youth is turned away at sign-in.
        var tooYoung = await Visitor.AddYouth(DateTime.Today.AddYears(-16));
        await visitor.SignIn(tooYoung);
        Assert.Contains("Based on your birthday, you are not eligible", visitor.Html);

        // A follow-up youth aged nineteen and a half is told to come back in the other half-year.
        // Run in June, the expected text is "period 1 - October 1st thru March 31st"; run in
        // November, it is period 2.
        var outOfPeriod = await Visitor.AddYouth(DateTime.Today.AddYears(-19).AddMonths(-6), true);
        await visitor.SignIn(outOfPeriod);
        var period = DateTime.Today.Month is >= 4 and <= 9 ? "period 1 - October 1st thru March 31st" : "period 2 - April 1st thru September 30th";
        Assert.Contains("You need take the survey in " + period, visitor.Html);

        var done = await Visitor.AddSeventeen();
        await visitor.SignIn(done);
        await visitor.Consent("rdoSurveyNo");
        // Once a decline is saved, signing in again is refused and the visitor stays on
        // Login.aspx.
        await visitor.SignIn(done);
        Assert.Contains("You have already completed the survey.", visitor.Html);
        Assert.Equal("Login.aspx", visitor.Page);
    }

    [Fact]
    public async Task ConsentWithNoChoiceAsksForOne()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.SignIn(id);
        await visitor.Get("Consent.aspx");
        // Posting Continue with no consent choice only shows a prompt, and no row is saved.
        await visitor.PostBack(("btnSubmitToSurvey", "Continue"));
        Assert.Contains("Oops! Please make a selection before continuing.", visitor.Html);
        Assert.Null(await Visitor.Saved(id));
    }

    [Fact]
    public async Task SessionGuards()
    {
        // With no session, Consent and CollInfo redirect to Login, while Survey and save reply
        // with timed-out text instead.
        await visitor.Get("Consent.aspx");
        Assert.Equal("Login.aspx", visitor.Page);
        await visitor.Get("CollInfo.aspx");
        Assert.Equal("Login.aspx", visitor.Page);
        Assert.Contains("Your session timed out. Please go back and try again.", await visitor.Get("Survey.aspx"));
        Assert.Equal("Your session timed out. Please go back and sign in again.", await visitor.Post("save.aspx", Answers("q1=Y")));

        var id = await Visitor.AddSeventeen();
        await visitor.SignIn(id);
        // After a parent decline, going back to Consent or CollInfo lands on Thanks.aspx.
        await visitor.Consent("rdoSurveyParentDecl");
        await visitor.Get("Consent.aspx");
        Assert.Equal("Thanks.aspx", visitor.Page);
        await visitor.Get("CollInfo.aspx");
        Assert.Equal("Thanks.aspx", visitor.Page);
    }

    [Fact]
    public async Task FollowUpYouthSeesItsVersionAndSavesIt()
    {
        var id = await Visitor.AddFollowUp();
        await visitor.ReachSurvey(id);
        // The follow-up version has 22 questions: 1 to 12, then 17 to 26. Unanswered quest24 is
        // saved as "D", and quest13, which this version lacks, stays null.
        Assert.Equal(Enumerable.Range(1, 12).Concat(Enumerable.Range(17, 10)), QuestionsShown(visitor.Html));
        Assert.Equal("done", await visitor.Post("save.aspx", Answers("q12=Y", "q17=N", "q23=Y", "q26=N")));
        var row = await Visitor.Saved(id);
        Assert.Equal(("Y", "N", "Y", "D", "N", null), (row["quest12"], row["quest17"], row["quest23"], row["quest24"], row["quest26"], row["quest13"]));
    }

    [Fact]
    public async Task FollowUpDeclineSavesThroughItsOwnProcedure()
    {
        var id = await Visitor.AddFollowUp();
        await visitor.SignIn(id);
        await visitor.Consent("rdoSurveyNoLocate");
        var row = await Visitor.Saved(id);
        // The follow-up decline sets comp_code "7" and quest23 "D" and leaves quest13 null.
        Assert.Equal(("7", "D", null), (row["comp_code"], row["quest23"], row["quest13"]));
    }

    [Fact]
    public async Task SkipRulesAndEmptyFieldDefaults()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.ReachSurvey(id);
        // q16=N overrides the posted q17 with "NA2", and q19=N2 turns q20 to q22 into "NA".
        // Contact fields that were never sent get fixed placeholders: "[N/A]" for text, "-" for
        // middle name, 0001-01-01 for dates, "M" for gender, "MI" for state, and zeros for zip,
        // phones and county.
        await visitor.Post("save.aspx", Answers("q16=N", "q17=Y", "q19=N2", "q20=Y", "q21=Y", "q22=Y"));
        var row = await Visitor.Saved(id);
        Assert.Equal(("NA2", "NA", "NA", "NA"), (row["quest17"], row["quest20"], row["quest21"], row["quest22"]));
        Assert.Equal(("[N/A]", "-", "[N/A]", "0001-01-01", "M", "0001-01-01"),
            (row["fname"], row["mname"], row["lname"], row["dob"], row["gender"], row["manual_survey_dt"]));
        Assert.Equal(("[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000", "0000000000"),
            (row["line1"], row["line2"], row["city"], row["state_code"], row["zip_code"], row["home_ph"], row["cell_ph"]));
        Assert.Equal(("[N/A]", "0", "[N/A]", "0000000000", "[N/A]"),
            (row["email"], row["fc_county"], row["contact_name"], row["contact_phone"], row["contact_email"]));
        Assert.Equal(("", "D"), (row["quest6"], row["quest9"]));

        var dontKnow = await Visitor.AddFollowUp();
        var other = new Visitor();
        await other.ReachSurvey(dontKnow);
        // For a follow-up youth, q19=DK2 is kept as posted and still turns q20 to q22 into "NA".
        await other.Post("save.aspx", Answers("q19=DK2", "q20=Y", "q21=N", "q22=Y"));
        row = await Visitor.Saved(dontKnow);
        Assert.Equal(("DK2", "NA", "NA", "NA"), (row["quest19"], row["quest20"], row["quest21"], row["quest22"]));
    }

    [Fact]
    public async Task SecondSaveIsRefused()
    {
        var id = await Visitor.AddSeventeen();
        await visitor.ReachSurvey(id);
        Assert.Equal("done", await visitor.Post("save.aspx", Answers("q1=Y")));
        // A second save is answered with the completed message, and the row keeps the first
        // answer, "Y".
        Assert.Equal("You have already completed the survey.", await visitor.Post("save.aspx", Answers("q1=N")));
        Assert.Equal("Y", (await Visitor.Saved(id))["quest1"]);
    }

    [Fact]
    public async Task SaveTheDatabaseRefusesCarriesItsError()
    {
        var id = await Visitor.AddSeventeen();
        // A birth date in yyyy-MM-dd form is rejected by the database. The reply carries the
        // database's error text, ends with the retry prompt, and no row is saved.
        await visitor.ReachSurvey(id, ("birthBDP", "2009-05-14"));
        var reply = await visitor.Post("save.aspx", Answers("q1=Y"));
        Assert.Contains("date/time field value out of range", reply);
        Assert.EndsWith("Error, please try again.", reply);
        Assert.Null(await Visitor.Saved(id));
    }
}
