/*
 * Builds the survey form at run time from question rows returned by dbaccess, but only when the
 * session holds a CompleteSv value other than "Y". Each question becomes a paragraph of radio
 * buttons, and question 10 takes its choices from the education code table instead. Answers are
 * not posted back; the Submit button calls a client-side saveform() function.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class _Survey : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        dbaccess mydbaccess; 
        System.Data.DataTable dt; 
        System.Data.DataTable eds;

        mydbaccess = new dbaccess();

        // Questions are fetched on every load, before the session check.
        dt = mydbaccess.GetQuestions().Tables[0]; 
        string holder = ""; 
        bool firstquestion = true; 
        string completedsurvey = "Y";
        try {
            // A missing session value makes ToString throw; the catch maps that to "S", which is
            // shown as a timeout.
            completedsurvey = Session["CompleteSv"].ToString();
        } 
        catch { 
            completedsurvey = "S"; 
        }

        if (completedsurvey != "Y" && completedsurvey != "S")
        {
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                // Rows are grouped by description in the order they arrive, so a question's rows
                // must be adjacent; rows for questions A, A, B produce "<p>A", two radios, then
                // "</p><p>B".
                if (!dr["question_description"].ToString().Equals(holder))
                {
                    if (firstquestion == true)
                    {
                        plcSurvey.Controls.Add(new LiteralControl("<p>" + dr["question_description"].ToString() + "<br/>"));
                        firstquestion = false;
                    }
                    else
                    {
                        plcSurvey.Controls.Add(new LiteralControl("</p><p>" + dr["question_description"].ToString() + "<br/>"));
                    }
                    holder = dr["question_description"].ToString();
                }
                if (dr["QUESTION_CODE"].ToString().Equals("10"))
                {
                    // Education codes are fetched for each row whose code is "10", and each such
                    // row adds the full list.
                    eds = mydbaccess.GetEducationCodes().Tables[0];
                    foreach(DataRow edr in eds.Rows)
                    {
                        plcSurvey.Controls.Add(new LiteralControl("<input id=\"c" + dr["question_code"].ToString() + edr["education_code"].ToString() + "\" type=\"radio\" name=\"q" + dr["question_code"].ToString() + "\" value=\"" + edr["education_code"].ToString() + "\" />" + "<label for=\"c" + dr["question_code"].ToString() + edr["education_code"].ToString() + "\">" + edr["description"].ToString() + "</label><br/>"));
                    }
                }
                else
                {
                    // Ids join the question and answer codes, so question 3 answer 2 gives id
                    // "c32" in group "q3"; the shared name makes the choices within one question
                    // exclusive.
                    plcSurvey.Controls.Add(new LiteralControl("<input id=\"c" + dr["question_code"].ToString() + dr["answer_code"].ToString() + "\" type=\"radio\" name=\"q" + dr["question_code"].ToString() + "\" value=\"" + dr["answer_code"].ToString() + "\" />" + "<label for=\"c" + dr["question_code"].ToString() + dr["answer_code"].ToString() + "\">" + dr["description"].ToString() + "</label><br/>"));
                }
            }
            plcSurvey.Controls.Add(new LiteralControl("<p><button onclick=\"saveform()\" type=\"button\" id=\"btnsave\">Submit</button></p>"));
        }
        else
        {
            if (completedsurvey == "S")
                plcSurvey.Controls.Add(new LiteralControl("Your session timed out. Please go back and try again."));
            else { 
            plcSurvey.Controls.Add(new LiteralControl("Our records indicate you have already taken this survey under your current login"));
            }
        }

    }
}
