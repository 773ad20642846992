/*
 * Records whether the respondent agrees to take the survey. Page_Load applies the same session
 * guard as CollInfo.aspx: with no CompleteSv value the visitor is sent to Login.aspx, and with "Y"
 * to Thanks.aspx. On submit, agreement sets CompCode "1" and moves on to CollInfo.aspx. Each of
 * the seven other choices sets a CompCode from "2" to "8", marks the survey complete, writes a
 * placeholder record through dbaccess and redirects to ThanksNo.aspx. Globals.seventeen, set
 * during login, decides which of the two dbaccess save methods receives that record.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class Consent : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Equals on a null session value throws NullReferenceException, so the catch also
            // covers a session that expired or never logged in.
            if (Session["CompleteSv"].Equals("Y"))
                Response.Redirect("Thanks.aspx");
        }
        catch (NullReferenceException) { Response.Redirect("Login.aspx"); }

    }

    /// <summary>
    /// The radio buttons are tested in a fixed order and the first checked one wins; with none
    /// checked, only lblConsent changes and the page stays put.
    /// </summary>
    protected void btnSubmitToSurvey_Click(object sender, EventArgs e)
    {
        // The login ID is upper-cased before it reaches the database, so the save uses the same
        // form that Login.aspx validated.
        string sID = ((String)Session["LoginID"]).ToUpper();
        if (rdoSurveyYes.Checked)
        {
            // CompleteSv is left unchanged here, so CollInfo.aspx and Survey.aspx still let this
            // respondent through.
            Session["CompCode"] = "1";
            Response.Redirect("CollInfo.aspx");
        }
        else if (rdoSurveyNo.Checked)
        {
            // The declining branches all share this pattern, and only the completion code differs:
            // 2 here, up to 8 for rdoSurveyParentDecl.
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            // Setting CompleteSv to "Y" before saving means later visits to Consent.aspx or
            // CollInfo.aspx redirect to Thanks.aspx, and Survey.aspx shows its already-taken
            // message.
            Session["CompleteSv"] = "Y";
            // CompCode is kept in session and also passed as the second save argument, so the two
            // always hold the same code.
            Session["CompCode"] = "2";
            // Any value other than exactly "true", including null, chooses SaveAnswers19and21;
            // Login.aspx sets "false" when the login lookup's second field is "T".
            if(Globals.seventeen != "true"){
                // The save date uses the MM/dd/yyyy pattern (two-digit month and day, four-digit
                // year), and its slash follows the current culture's date separator.
                DateTime tCD = DateTime.Now;
                // Every demographic argument is the placeholder CollInfo.aspx uses for a blank
                // field, every answer slot is "D" and the one numeric answer slot is 0, so no
                // entered data is stored for a non-participant.
                SaveAnswer.SaveAnswers19and21(sID, 2, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                // Both branches pass identical argument lists; only the target method differs.
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 2, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            // Redirect ends the request, so nothing after it in this handler runs.
            Response.Redirect("ThanksNo.aspx");
        }
        else if (rdoSurveyIncapac.Checked)
        {
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 3 belongs to rdoSurveyIncapac; it is stored in session and passed to
            // the save below.
            Session["CompCode"] = "3";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 3, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 3, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");
        
        }
        else if (rdoSurveyAwolp.Checked)
        {
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 4 belongs to rdoSurveyAwolp, in session and in the save call.
            Session["CompCode"] = "4";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 4, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 4, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");

        }
        else if (rdoSurveyDeceased.Checked)
        {
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 5 belongs to rdoSurveyDeceased, in session and in the save call.
            Session["CompCode"] = "5";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 5, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 5, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");
        
        }
        else if (rdoSurveyIncarcerated.Checked)
        {
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 6 belongs to rdoSurveyIncarcerated, in session and in the save call.
            Session["CompCode"] = "6";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 6, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 6, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");
        
        }
        else if (rdoSurveyNoLocate.Checked)
        {
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 7 belongs to rdoSurveyNoLocate, in session and in the save call.
            Session["CompCode"] = "7";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 7, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 7, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");
        }
        else if(rdoSurveyParentDecl.Checked){
            dbaccess SaveAnswer;
            SaveAnswer = new dbaccess();
            Session["CompleteSv"] = "Y";
            // Completion code 8 belongs to rdoSurveyParentDecl, in session and in the save call.
            Session["CompCode"] = "8";
            if (Globals.seventeen != "true")
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers19and21(sID, 8, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                        "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"),
                            "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            else
            {
                DateTime tCD = DateTime.Now;
                SaveAnswer.SaveAnswers(sID, 8, "[N/A]", "-", "[N/A]", "1/1/0001", "M", "1/1/0001", "[N/A]", "[N/A]", "[N/A]", "MI", "00000", "0000000000",
                    "0000000000", "[N/A]", 0, "[N/A]", "0000000000", "[N/A]", tCD.ToString("MM/dd/yyyy"), 
                        "D", "D", "D", "D", "D", "D", "D", "D", "D", 0, "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D", "D");
            }
            Response.Redirect("ThanksNo.aspx");
        }
        else
            lblConsent.Text = "Oops! Please make a selection before continuing.";
    }
}
