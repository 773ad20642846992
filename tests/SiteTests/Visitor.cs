using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;

// A browser's view of the started site: keeps the session cookie, follows redirects and posts a
// page back with its hidden fields. Also inserts the tests' own youths and reads the saved rows.
public class Visitor
{
    public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090/";
    const string Db = "Host=127.0.0.1;Database=nytd;Username=nytd;Password=nytd";

    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri(Site)
    };

    public string Html { get; private set; }
    public string Page { get; private set; }

    async Task<string> Read(HttpResponseMessage response)
    {
        Page = response.RequestMessage.RequestUri.Segments[^1];
        Html = await response.Content.ReadAsStringAsync();
        return Html;
    }

    public async Task<string> Get(string page) => await Read(await client.GetAsync(page));

    public async Task<string> Post(string page, IDictionary<string, string> fields) =>
        await Read(await client.PostAsync(page, new FormUrlEncodedContent(fields)));

    // Posts the current page back: its hidden fields, then the controls given by their IDs.
    public async Task<string> PostBack(params (string id, string value)[] controls)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        foreach (var (id, value) in controls)
            fields["ctl00$MainContent$" + id] = value;
        return await Post(Page, fields);
    }

    public async Task SignIn(string id)
    {
        await Get("Login.aspx");
        await PostBack(("txtSurveyID", id), ("btnLoginSubmit", "Sign in"));
    }

    public async Task Consent(string choice)
    {
        await Get("Consent.aspx");
        await PostBack(("consent", choice), ("btnSubmitToSurvey", "Continue"));
    }

    // Signs in, says yes and sends the contact details given (the others left blank).
    public async Task ReachSurvey(string id, params (string id, string value)[] details)
    {
        await SignIn(id);
        await Consent("rdoSurveyYes");
        await Get("CollInfo.aspx");
        await PostBack([.. details, ("Button1", "Continue")]);
    }

    public static async Task<string> AddYouth(DateTime birth, bool followUp = false)
    {
        string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        await using var conn = new NpgsqlConnection(Db);
        await conn.OpenAsync();
        await using var cmd = new NpgsqlCommand("INSERT INTO nytdsurveypkg.youth VALUES (@id, @birth, @followUp)", conn);
        cmd.Parameters.AddWithValue("id", id);
        cmd.Parameters.AddWithValue("birth", birth.Date);
        cmd.Parameters.AddWithValue("followUp", followUp);
        await cmd.ExecuteNonQueryAsync();
        return id;
    }

    public static Task<string> AddSeventeen() => AddYouth(DateTime.Today.AddYears(-17).AddDays(-1));

    public static Task<string> AddFollowUp() => AddYouth(DateTime.Today.AddYears(-19), true);

    // The saved survey row of the youth, column by column as text; null when none is saved.
    public static async Task<Dictionary<string, string>> Saved(string id)
    {
        await using var conn = new NpgsqlConnection(Db);
        await conn.OpenAsync();
        await using var cmd = new NpgsqlCommand("SELECT * FROM nytdsurveypkg.survey WHERE youth_id_no = @id", conn);
        cmd.Parameters.AddWithValue("id", id);
        await using var reader = await cmd.ExecuteReaderAsync();
        if (!await reader.ReadAsync())
            return null;
        var row = new Dictionary<string, string>();
        for (int i = 0; i < reader.FieldCount; i++)
            row[reader.GetName(i)] = reader.IsDBNull(i) ? null
                : reader.GetValue(i) is DateOnly d ? d.ToString("yyyy-MM-dd") : reader.GetValue(i).ToString();
        return row;
    }
}
