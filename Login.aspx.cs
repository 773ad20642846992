/*
 * Checks a survey ID and admits the respondent to the consent step. The ID is upper-cased and
 * looked up with ValidateLogin and ValidateBirthDate, and the results choose an error message or,
 * on success, store CompleteSv and LoginID in session and redirect to Consent.aspx. It also sets
 * Globals.seventeen, which Consent.aspx reads to choose a save method.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Profile;
using System.Data.SqlClient;
using System.Web.Configuration;

public partial class Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        txtSurveyID.Focus();
    }

    protected void btnLoginSubmit_Click(object sender, EventArgs e)
    {

        dbaccess mydbaccess;
        bool goodlogin = false;

        mydbaccess = new dbaccess();
        // The upper-cased ID is written back to the box, so the LoginID stored below is upper case
        // as well.
        string sID = txtSurveyID.Text.ToUpper();
        txtSurveyID.Text = sID;

        try
        {
            string[] loginresult = mydbaccess.ValidateLogin(sID);
            // This defaults to "true" and becomes "false" only when the lookup's second field is
            // exactly "T".
            Globals.seventeen = "true";
            if(loginresult[1] == "T")
                Globals.seventeen = "false";
            string[] birthdateresult = mydbaccess.ValidateBirthDate(sID);
            if (loginresult[0] != "Y")
            {
                lblBadLogin.Text = "Invalid Survey ID Number";
            }
            else
            {

                // CompleteSv is stored whenever the ID is valid, even when the birth-date check
                // then refuses entry, so the session guard on the other pages finds a value.
                Session["CompleteSv"] = loginresult[1];
                if (loginresult[1] == "Y")
                {
                    lblBadLogin.Text = "You have already completed the survey.";
                }
                else if (birthdateresult[0] == "N" && birthdateresult[1] == "X")
                {
                    //bad date
                    lblBadLogin.Text = "Based on your birthday, you are not eligible to take the survey at this time. <br>Please contact a caseworker if you think this is an error.";
                }
                else if (birthdateresult[0] == "N" && birthdateresult[1] == "1")
                {
                    //bad date
                    lblBadLogin.Text = "You need take the survey in period 1 - October 1st thru March 31st.";
                }
                else if (birthdateresult[0] == "N" && birthdateresult[1] == "2")
                {
                    //bad date
                    lblBadLogin.Text = "You need take the survey in period 2 - April 1st thru September 30th.";
                }
        
                else
                {
                    Session["LoginID"] = txtSurveyID.Text;
                    goodlogin = true;
                }
            }
            if (goodlogin)
            {
                Response.Redirect("Consent.aspx");
            }
        }
        catch(Exception)
        {
            // Any exception, including a lookup result with fewer than two entries, shows the same
            // message as an unknown ID.
            lblBadLogin.Text = "Invalid Survey ID Number";
        }
    }
}
