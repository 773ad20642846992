/*
 * Handles a survey submission by refusing repeat posts flagged in session, reading the
 * respondent's identity and contact details from session and the answers from the posted form, and
 * then applying skip rules that overwrite dependent answers. One of two dbaccess save methods is
 * chosen by Globals.seventeen. Every outcome goes back as plain text. The reply is "done" only
 * after a save returns an empty string, and that success also sets the session flag that refuses
 * later posts.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class save : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Clearing headers and buffered content leaves only the short status text written below in
        // the reply.
        Response.ClearHeaders();
        Response.ClearContent();

        // Convert.ToString turns a missing session value into an empty string, so a fresh session
        // reaches the save branch; only the exact value Y blocks resubmission.
        if (Convert.ToString(Session["CompleteSv"]) == "Y")
        {
            Response.Write("You have already completed the survey.");
        }
        else
        {
            // Exceptions from here through the form reads, such as a null LoginID failing on
            // ToUpper, are reported as a timed-out session by the outer handler.
            try
            {

                DateTime today;

                string login = ((string)Session["LoginID"]).ToUpper();
                // Convert.ToInt32 yields 0 for a missing CompCode or County, while the string
                // casts around it pass null through unchanged.
                int completionCode = Convert.ToInt32(Session["CompCode"]);
                string firstname = (string)Session["FirstName"];
                string mi = (string)Session["MI"]; 
                string lastname = (string)Session["LastName"];
                string dob = (string)Session["DOB"];
                string gender = (string)Session["Gender"]; 
                string manualdate = (string)Session["ManualSurveyDate"];
                string add1 = (string)Session["Address1"];
                string add2 = (string)Session["Address2"];
                string city = (string)Session["City"]; 
                string state = (string)Session["State"];
                string zip = (string)Session["ZIP"];
                string homephone = (string)Session["HomePhone"]; 
                string cellphone = (string)Session["CellPhone"];
                string email = (string)Session["EmailAddress"];
                int county = Convert.ToInt32(Session["County"]);
                string cname = (string)Session["ContactName"]; 
                string cphone = (string)Session["ContactPhone"];
                string cemail = (string)Session["ContactEmail"];
               
                NameValueCollection data = Request.Form;
                dbaccess db = new dbaccess();

                // Unanswered questions keep these defaults: D for most, an empty string for q06 to
                // q08, and 0 for q10. Any posted field, even an empty one, replaces its default.
                string q01 = "D";
                string q02 = "D";
                string q03 = "D";
                string q04 = "D";
                string q05 = "D";
                string q06 = "";
                string q07 = "";
                string q08 = ""; 
                string q09 = "D";
                string q11 = "D";
                string q12 = "D";
                string q13 = "D";
                string q14 = "D";
                string q15 = "D";
                string q16 = "D";
                string q17 = "D";
                string q18 = "D";
                string q19 = "D";
                string q20 = "D";
                string q21 = "D";
                string q22 = "D";
                string q23 = "D";
                string q24 = "D";
                string q25 = "D";
                string q26 = "D";
                int q10 = 0;

                // The qR set mirrors a subset of the answers for the alternate save and has no
                // counterparts for 13 to 16 or 23 to 26, so those fields fill only q variables.
                string qR01 = "D";
                string qR02 = "D";
                string qR03 = "D";
                string qR04 = "D";
                string qR05 = "D";
                string qR06 = "D";
                string qR07 = "D";
                string qR08 = "D";
                string qR09 = "D";
                string qR11 = "D";
                string qR12 = "D";
                string qR17 = "D";
                string qR18 = "D";
                string qR19 = "D";
                string qR20 = "D";
                string qR21 = "D";
                string qR22 = "D";
                int qR10 = 0;

                if (data["q1"] != null) { q01 = data["q1"]; }
                if (data["q1"] != null) { qR01 = data["q1"]; }

                if (data["q2"] != null) { q02 = data["q2"]; }
                if (data["q2"] != null) { qR02 = data["q2"]; }

                if (data["q3"] != null) { q03 = data["q3"]; }
                if (data["q3"] != null) { qR03 = data["q3"]; }

                if (data["q4"] != null) { q04 = data["q4"]; }
                if (data["q4"] != null) { qR04 = data["q4"]; }

                if (data["q5"] != null) { q05 = data["q5"]; }
                if (data["q5"] != null) { qR05 = data["q5"]; }

                if (data["q6"] != null) { q06 = data["q6"]; }
                if (data["q6"] != null) { qR06 = data["q6"]; }

                if (data["q7"] != null) { q07 = data["q7"]; }
                if (data["q7"] != null) { qR07 = data["q7"]; }

                if (data["q8"] != null) { q08 = data["q8"]; }
                if (data["q8"] != null) { qR08 = data["q8"]; }

                if (data["q9"] != null) { q09 = data["q9"]; }
                if (data["q9"] != null) { qR09 = data["q9"]; }

                // A blank q10 makes Convert.ToInt32 throw FormatException, which ends in the outer
                // handler rather than keeping 0.
                if (data["q10"] != null) { q10 = Convert.ToInt32(data["q10"]); }
                if (data["q10"] != null) { qR10 = Convert.ToInt32(data["q10"]); }

                if (data["q11"] != null) { q11 = data["q11"]; }
                if (data["q11"] != null) { qR11 = data["q11"]; }

                if (data["q12"] != null) { q12 = data["q12"]; }
                if (data["q12"] != null) { qR12 = data["q12"]; }

                if (data["q13"] != null) { q13 = data["q13"]; }

                if (data["q14"] != null) { q14 = data["q14"]; }

                if (data["q15"] != null) { q15 = data["q15"]; }

                if (data["q16"] != null) { q16 = data["q16"]; }

                if (data["q17"] != null) { q17 = data["q17"]; }
                if (data["q17"] != null) { qR17 = data["q17"]; }

                if (data["q18"] != null) { q18 = data["q18"]; }
                if (data["q18"] != null) { qR18 = data["q18"]; }

                if (data["q19"] != null) { q19 = data["q19"]; }
                if (data["q19"] != null) { qR19 = data["q19"]; }

                if (data["q20"] != null) { q20 = data["q20"]; }
                if (data["q20"] != null) { qR20 = data["q20"]; }

                if (data["q21"] != null) { q21 = data["q21"]; }
                if (data["q21"] != null) { qR21 = data["q21"]; }

                if (data["q22"] != null) { q22 = data["q22"]; }
                if (data["q22"] != null) { qR22 = data["q22"]; }

                if (data["q23"] != null) { q23 = data["q23"]; }

                if (data["q24"] != null) { q24 = data["q24"]; }

                if (data["q25"] != null) { q25 = data["q25"]; }

                if (data["q26"] != null) { q26 = data["q26"]; }


                // Failures from the skip rules or either save call land in this inner handler and
                // get the contact message instead of the timeout text.
                try
                {
                    // Skip rules run after every field is read, so they override what was posted:
                    // q16=N with q17=Y saves NA2 for q17 in both sets.
                    if (q16 == "N")
                    {
                        q17 = "NA2";
                        qR17 = "NA2";
                    }

                    // Both N2 and DK2 on q19 set q20 to q22 to NA. Any other value, including the
                    // default D, keeps the posted answers.
                    if (q19 == "N2")
                    {
                        q20 = "NA";
                        q21 = "NA";
                        q22 = "NA";
                        qR20 = "NA";
                        qR21 = "NA";
                        qR22 = "NA";
                    }
                    else if (q19 == "DK2")
                    {
                        q20 = "NA";
                        q21 = "NA";
                        q22 = "NA";
                        qR20 = "NA";
                        qR21 = "NA";
                        qR22 = "NA";
                    }
                    


                    // The comparison is an exact string match, so anything but lowercase true,
                    // null included, selects SaveAnswers19and21.
                    if (Globals.seventeen != "true")//save19_21
                    {
                        // The / in a custom format string becomes the current culture's date
                        // separator.
                        today = System.DateTime.Now;

                        // This save takes the qR answers for 1 to 12 and 17 to 22 plus q23 to q26,
                        // and never q13 to q16.
                        string s19 =  db.SaveAnswers19and21(login, completionCode, firstname, mi, lastname, dob, gender, manualdate, add1, add2,
                                                                  city, state, zip, homephone, cellphone, email, county, cname, cphone, cemail,
                                                                  today.ToString("MM/dd/yyyy"), qR01, qR02, qR03, qR04, qR05, qR06, qR07, qR08,
                                                                  qR09, qR10, qR11, qR12, qR17, qR18, qR19, qR20, qR21, qR22, q23, q24, q25, q26
                                                  );

                        // An empty returned string means success. Any text is echoed ahead of the
                        // retry message, and the flag stays unset, so the user may submit again.
                        if (s19.Length >= 1)
                        {
                            Response.Write(s19);
                            Response.Write("Error, please try again.");
                        }
                        else
                        {
                            // Setting the flag only after a successful save is what makes the
                            // check at the top refuse a second submission.
                            Session["CompleteSv"] = "Y";
                            Response.Write("done");
                        }

                    }
                    else
                    {
                        today = System.DateTime.Now;
                        // This save takes q01 through q22 and none of q23 to q26 or the qR set.
                        string saveanswerresult = db.SaveAnswers(login, completionCode, firstname, mi, lastname, dob, gender, manualdate,
                                                                  add1, add2, city, state, zip, homephone, cellphone, email, county,
                                                                  cname, cphone, cemail, today.ToString("MM/dd/yyyy"), q01, q02,
                                                                  q03, q04, q05, q06, q07, q08, q09, q10, q11, q12, q13,
                                                                  q14, q15, q16, q17, q18, q19, q20, q21, q22);

                        if (saveanswerresult.Length >= 1)
                        {
                            Response.Write(saveanswerresult);
                            Response.Write("Error, please try again.");
                        }
                        else
                        {
                            Session["CompleteSv"] = "Y";
                            Response.Write("done");
                        }
                    }

                }
                catch (Exception)
                {
                    Response.Write("Error. Please contact the Department of Health and Human Services.");
                    
                }
                
            }
            catch (Exception)
            {
                Response.Write("Your session timed out. Please go back and sign in again.");
            }

        }

        // Response.End runs on every path, including both error messages, so no page markup
        // follows the text written above.
        Response.End();

    }

}
