/*
 * Collects the respondent's contact and demographic details after consent and keeps each field in
 * session state. Page_Load lets a visitor stay only when a CompleteSv session value exists and is
 * not "Y". Button1_Click copies every input into its own session key, replaces blank inputs with
 * fixed placeholders, and then redirects to Survey.aspx.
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

public partial class CollInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing CompleteSv value makes Equals throw NullReferenceException, which the
            // catch turns into a redirect to the login page; a finished survey ("Y") goes to the
            // thank-you page instead.
            if (Session["CompleteSv"].Equals("Y"))
                Response.Redirect("Thanks.aspx");
        }
        catch (NullReferenceException) { Response.Redirect("Login.aspx"); }
    }

    /// <summary>
    /// Nothing happens when the date changes; the birthBDP and surveytakenBDP text is read only
    /// when Button1 posts.
    /// </summary>
    protected void BasicDatePicker1_SelectionChanged(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        // Each blank field gets a placeholder rather than an empty string, matching the values
        // Consent.aspx saves for non-participants: "[N/A]" for text, "-" for the initial and
        // "1/1/0001" for dates.
        if (txtFName.Text != "")
            Session["FirstName"] = txtFName.Text;
        else
            Session["FirstName"] = "[N/A]";
        if (txtMI.Text != "")
            Session["MI"] = txtMI.Text;
        else
            Session["MI"] = "-";
        if (txtLName.Text != "")
            Session["LastName"] = txtLName.Text;
        else
            Session["LastName"] = "[N/A]";
        if (txtFName.Text != "")
            Session["FirstName"] = txtFName.Text;
        else
            Session["FirstName"] = "[N/A]";

        if (birthBDP.Text != "")
            Session["DOB"] = birthBDP.Text;
        else
            Session["DOB"] = "1/1/0001";

        if (genderDDLB.SelectedItem.Value != "")
            Session["Gender"] = genderDDLB.SelectedItem.Value;
        else
            Session["Gender"] = "M";
        if (txtAddress1.Text != "")
            Session["Address1"] = txtAddress1.Text;
        else
            Session["Address1"] = "[N/A]";
        if (txtAddress2.Text == "")
            Session["Address2"] = "[N/A]";
        else
            Session["Address2"] = txtAddress2.Text;
        if (txtCity.Text != "")
            Session["City"] = txtCity.Text;
        else
            Session["City"] = "[N/A]";

        if (cmbState.SelectedValue != "")
            Session["State"] = cmbState.SelectedValue;
        else
            Session["State"] = "MI";

        if (txtZip.Text != "")
            Session["Zip"] = txtZip.Text;
        else
            Session["Zip"] = "00000";

        // Keeps only the digits of a masked number by taking characters 1-3, 5-7 and 9-12, so
        // "(555)123-4567" gives "5551234567"; the text must be at least 13 characters long.
        if (txtHomePhone.Text != "")
            Session["HomePhone"] = txtHomePhone.Text.Substring(1, 3) + txtHomePhone.Text.Substring(5, 3) + txtHomePhone.Text.Substring(9, 4);
        else
            Session["HomePhone"] = "0000000000";
        if (txtCellPhone.Text != "")
            Session["CellPhone"] = txtCellPhone.Text.Substring(1, 3) + txtCellPhone.Text.Substring(5, 3) + txtCellPhone.Text.Substring(9, 4);
        else
            Session["CellPhone"] = "0000000000";
        if (txtEmailAddress.Text != "" && !txtEmailAddress.Text.Equals("name@provider.com"))
            Session["EmailAddress"] = txtEmailAddress.Text;
        else
            Session["EmailAddress"] = "[N/A]";

        // County is stored as an int, not a string, with 0 meaning no selection; the selected
        // value must be numeric for Convert.ToInt32.
        if (countyDDLB.SelectedItem.Value != "")
            Session["County"] = Convert.ToInt32(countyDDLB.SelectedItem.Value);
        else
            Session["County"] = 0;

        if (txtContactName.Text != "")
            Session["ContactName"] = txtContactName.Text;
        else
            Session["ContactName"] = "[N/A]";

        if (txtContactPhone.Text != "")
            Session["ContactPhone"] = txtContactPhone.Text.Substring(1, 3) + txtContactPhone.Text.Substring(5, 3) + txtContactPhone.Text.Substring(9, 4);
        else
            Session["ContactPhone"] = "0000000000";
        if (txtContactEmail.Text != "" && !txtContactEmail.Text.Equals("name@provider.com"))
            Session["ContactEmail"] = txtContactEmail.Text;
        else
            Session["ContactEmail"] = "[N/A]";
        if (surveytakenBDP.Text != "")
            Session["ManualSurveyDate"] = surveytakenBDP.Text;
        else
            Session["ManualSurveyDate"] = "1/1/0001";

        Response.Redirect("Survey.aspx");
        
    }

    protected void txtContactPhone_TextChanged(object sender, EventArgs e)
    {

    }
}
