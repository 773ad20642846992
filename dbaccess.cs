/*
 * Wraps a fixed set of Oracle stored procedures in a survey package and calls them through
 * ODP.NET. Three methods fill a DataSet from a ref cursor that the procedure returns. Two methods
 * send one survey submission as a long list of typed input parameters and return the procedure's
 * error text. Two methods run login and birth-date checks and return two-element string arrays
 * built from output parameters. Each call builds, opens and disposes its own connection from the
 * configured connection string, so there is no shared state and no required call order between
 * methods.
 */
using System;

public class dbaccess
{
/// <summary>
/// Read from configuration each time a dbaccess is constructed. If no entry named nytdConString
/// exists, the indexer yields null and reading ConnectionString throws during construction, before
/// any method's try block can catch it.
/// </summary>
private string connectstring = System.Configuration.ConfigurationManager.ConnectionStrings["nytdConString"].ConnectionString;

/// <summary>
/// Does no work of its own; the only setup is the connectstring field initializer, which runs
/// before this body.
/// </summary>
public dbaccess()
{
}
/// <summary>
/// Calls GetCompletionCodes and returns whatever rows its ref cursor yields. The DataSet is
/// disconnected, so callers can read it after the connection here has been disposed. Any failure
/// surfaces as a generic exception with a fixed message.
/// </summary>
public System.Data.DataSet GetConsent()
{
	// Starts as null so the catch block can tell whether a connection was ever created;
	// conn?.Dispose() then skips disposal when the constructor itself threw.
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		// A newly constructed connection is closed, so in practice this branch always opens it
		// here.
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.GetCompletionCodes", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		// The procedure hands back its rows through this ref-cursor output parameter rather than a
		// result set. The adapter reads the cursor into a table when Fill runs.
		myCommand.Parameters.Add("CompCodeCur", Oracle.DataAccess.Client.OracleDbType.RefCursor).Direction = System.Data.ParameterDirection.Output;
		var ds = new System.Data.DataSet();
		var da = new Oracle.DataAccess.Client.OracleDataAdapter(myCommand);
		// Fill runs the command and loads the cursor's rows into a new table in ds. With no table
		// mapping it is named "Table", so callers find it at ds.Tables[0].
		da.Fill(ds);
		da.Dispose();
		// The returned DataSet holds its own copy of the rows, so disposing the connection before
		// returning does not empty it.
		conn.Dispose();
		return ds;
	}
	catch (Exception)
	{
		conn?.Dispose();
		// The original exception is not attached as an inner exception, so callers see only this
		// message and lose the database detail and stack trace.
		throw new Exception("A database error occurred.");
	}
}
/// <summary>
/// Same pattern as GetConsent, but it calls GetEducationCodes and reads the EdCur cursor. The rows
/// can supply the values later passed as educode to the save methods.
/// </summary>
public System.Data.DataSet GetEducationCodes()
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.GetEducationCodes", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		// The output parameter name has to match the procedure's cursor parameter for positional
		// and named binding alike.
		myCommand.Parameters.Add("EdCur", Oracle.DataAccess.Client.OracleDbType.RefCursor).Direction = System.Data.ParameterDirection.Output;
		var ds = new System.Data.DataSet();
		var da = new Oracle.DataAccess.Client.OracleDataAdapter(myCommand);
		da.Fill(ds);
		da.Dispose();
		conn.Dispose();
		return ds;
	}
	catch (Exception)
	{
		conn?.Dispose();
		throw new Exception("A database error occurred.");
	}
}
/// <summary>
/// Returns the question rows for the current session's user. Unlike the other read methods, it
/// takes its only input from ASP.NET session state rather than from an argument.
/// </summary>
public System.Data.DataSet GetQuestions()
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.GetQuestionCodes", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_YouthIdNo", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm1.Direction = System.Data.ParameterDirection.Input;
		// Reads the login ID from the current HTTP session. Outside a web request
		// HttpContext.Current is null, so the resulting NullReferenceException lands in the catch
		// and is rethrown as the generic database error.
		myParm1.Value = System.Web.HttpContext.Current.Session["LoginID"];
		myCommand.Parameters.Add(myParm1);
		// Added after i_YouthIdNo. ODP.NET binds parameters by position by default, so this order
		// has to follow the procedure's own parameter order.
		myCommand.Parameters.Add("QuestCur", Oracle.DataAccess.Client.OracleDbType.RefCursor).Direction = System.Data.ParameterDirection.Output;
		var ds = new System.Data.DataSet();
		var da = new Oracle.DataAccess.Client.OracleDataAdapter(myCommand);
		da.Fill(ds);
		da.Dispose();
		conn.Dispose();
		return ds;
	}
	catch (Exception)
	{
		conn?.Dispose();
		throw new Exception("A database error occurred.");
	}
}
/// <summary>
/// Saves one full survey submission through SaveAnswers. It passes 43 input values in a fixed order
/// and returns the procedure's o_err_msg text. An empty string means the procedure reported
/// nothing. Any exception, including a failed connection, is turned into the exception's full text
/// instead of being thrown, so callers must treat any non-empty return as failure.
/// </summary>
public string SaveAnswers(string youthIdNo, int compcode, string fname, string mname, string lname, string dob, string gender, string manualSurveyDt, string address1, string address2, string city, string stateCd, string zip, string homephone, string cellphone, string email, int fosterCounty, string contactName, string contactPhone, string contactEmail, string surveyCompleteDt, string quest1, string quest2, string quest3, string quest4, string quest5, string quest6, string quest7, string quest8, string quest9, int educode, string quest11, string quest12, string quest13, string quest14, string quest15, string quest16, string quest17, string quest18, string quest19, string quest20, string quest21, string quest22)
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.SaveAnswers", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		// OracleCommand binds by position unless BindByName is set, and it is not set here. The
		// names are informational, and the Add calls from here to o_err_msg must stay in the
		// procedure's declared parameter order.
		Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_YouthIdNo", Oracle.DataAccess.Client.OracleDbType.Varchar2, 10);
		myParm1.Direction = System.Data.ParameterDirection.Input;
		myParm1.Value = youthIdNo;
		myCommand.Parameters.Add(myParm1);
		// The two int arguments compcode and educode go out as Decimal parameters. compcode
		// presumably comes from the GetConsent rows, but nothing here checks it.
		Oracle.DataAccess.Client.OracleParameter myParm2 = new Oracle.DataAccess.Client.OracleParameter("i_CompCode", Oracle.DataAccess.Client.OracleDbType.Decimal, 1);
		myParm2.Direction = System.Data.ParameterDirection.Input;
		myParm2.Value = compcode;
		myCommand.Parameters.Add(myParm2);
		Oracle.DataAccess.Client.OracleParameter myParm3 = new Oracle.DataAccess.Client.OracleParameter("i_FName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm3.Direction = System.Data.ParameterDirection.Input;
		myParm3.Value = fname;
		myCommand.Parameters.Add(myParm3);
		Oracle.DataAccess.Client.OracleParameter myParm4 = new Oracle.DataAccess.Client.OracleParameter("i_MName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm4.Direction = System.Data.ParameterDirection.Input;
		myParm4.Value = mname;
		myCommand.Parameters.Add(myParm4);
		Oracle.DataAccess.Client.OracleParameter myParm5 = new Oracle.DataAccess.Client.OracleParameter("i_LName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm5.Direction = System.Data.ParameterDirection.Input;
		myParm5.Value = lname;
		myCommand.Parameters.Add(myParm5);
		// Both dates are sent as plain text with no size, so whatever format the caller uses
		// reaches the procedure unchanged. Any date conversion happens on the database side.
		Oracle.DataAccess.Client.OracleParameter myParm6 = new Oracle.DataAccess.Client.OracleParameter("i_DOB", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm6.Direction = System.Data.ParameterDirection.Input;
		myParm6.Value = dob;
		myCommand.Parameters.Add(myParm6);
		Oracle.DataAccess.Client.OracleParameter myParm7 = new Oracle.DataAccess.Client.OracleParameter("i_Gender", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1);
		myParm7.Direction = System.Data.ParameterDirection.Input;
		myParm7.Value = gender;
		myCommand.Parameters.Add(myParm7);
		// manualSurveyDt and, further down, surveyCompleteDt are both sent as unsized Varchar2
		// text, in the same way as dob.
		Oracle.DataAccess.Client.OracleParameter myParm8 = new Oracle.DataAccess.Client.OracleParameter("i_ManualSurveyDt", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm8.Direction = System.Data.ParameterDirection.Input;
		myParm8.Value = manualSurveyDt;
		myCommand.Parameters.Add(myParm8);
		Oracle.DataAccess.Client.OracleParameter myParm9 = new Oracle.DataAccess.Client.OracleParameter("i_Line1", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm9.Direction = System.Data.ParameterDirection.Input;
		myParm9.Value = address1;
		myCommand.Parameters.Add(myParm9);
		Oracle.DataAccess.Client.OracleParameter myParm10 = new Oracle.DataAccess.Client.OracleParameter("i_Line2", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm10.Direction = System.Data.ParameterDirection.Input;
		myParm10.Value = address2;
		myCommand.Parameters.Add(myParm10);
		Oracle.DataAccess.Client.OracleParameter myParm11 = new Oracle.DataAccess.Client.OracleParameter("i_City", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm11.Direction = System.Data.ParameterDirection.Input;
		myParm11.Value = city;
		myCommand.Parameters.Add(myParm11);
		Oracle.DataAccess.Client.OracleParameter myParm12 = new Oracle.DataAccess.Client.OracleParameter("i_StateCode", Oracle.DataAccess.Client.OracleDbType.Varchar2, 2);
		myParm12.Direction = System.Data.ParameterDirection.Input;
		myParm12.Value = stateCd;
		myCommand.Parameters.Add(myParm12);
		Oracle.DataAccess.Client.OracleParameter myParm13 = new Oracle.DataAccess.Client.OracleParameter("i_ZipCode", Oracle.DataAccess.Client.OracleDbType.Varchar2, 10);
		myParm13.Direction = System.Data.ParameterDirection.Input;
		myParm13.Value = zip;
		myCommand.Parameters.Add(myParm13);
		Oracle.DataAccess.Client.OracleParameter myParm14 = new Oracle.DataAccess.Client.OracleParameter("i_HomePh", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm14.Direction = System.Data.ParameterDirection.Input;
		myParm14.Value = homephone;
		myCommand.Parameters.Add(myParm14);
		Oracle.DataAccess.Client.OracleParameter myParm15 = new Oracle.DataAccess.Client.OracleParameter("i_CellPh", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm15.Direction = System.Data.ParameterDirection.Input;
		myParm15.Value = cellphone;
		myCommand.Parameters.Add(myParm15);
		Oracle.DataAccess.Client.OracleParameter myParm16 = new Oracle.DataAccess.Client.OracleParameter("i_Email", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm16.Direction = System.Data.ParameterDirection.Input;
		myParm16.Value = email;
		myCommand.Parameters.Add(myParm16);
		// fosterCounty is an int in C# and goes out as a Decimal, like compcode and educode.
		Oracle.DataAccess.Client.OracleParameter myParm17 = new Oracle.DataAccess.Client.OracleParameter("i_FCCounty", Oracle.DataAccess.Client.OracleDbType.Decimal, 2);
		myParm17.Direction = System.Data.ParameterDirection.Input;
		myParm17.Value = fosterCounty;
		myCommand.Parameters.Add(myParm17);
		Oracle.DataAccess.Client.OracleParameter myParm18 = new Oracle.DataAccess.Client.OracleParameter("i_ContactName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm18.Direction = System.Data.ParameterDirection.Input;
		myParm18.Value = contactName;
		myCommand.Parameters.Add(myParm18);
		Oracle.DataAccess.Client.OracleParameter myParm19 = new Oracle.DataAccess.Client.OracleParameter("i_ContactPhone", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm19.Direction = System.Data.ParameterDirection.Input;
		myParm19.Value = contactPhone;
		myCommand.Parameters.Add(myParm19);
		Oracle.DataAccess.Client.OracleParameter myParm20 = new Oracle.DataAccess.Client.OracleParameter("i_ContactEmail", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm20.Direction = System.Data.ParameterDirection.Input;
		myParm20.Value = contactEmail;
		myCommand.Parameters.Add(myParm20);
		Oracle.DataAccess.Client.OracleParameter myParm21 = new Oracle.DataAccess.Client.OracleParameter("i_SurveyCompleteDt", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm21.Direction = System.Data.ParameterDirection.Input;
		myParm21.Value = surveyCompleteDt;
		myCommand.Parameters.Add(myParm21);
		// Each answer parameter from i_Quest1 onward is a Varchar2 declared with size 3.
		Oracle.DataAccess.Client.OracleParameter myParm22 = new Oracle.DataAccess.Client.OracleParameter("i_Quest1", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm22.Direction = System.Data.ParameterDirection.Input;
		myParm22.Value = quest1;
		myCommand.Parameters.Add(myParm22);
		Oracle.DataAccess.Client.OracleParameter myParm23 = new Oracle.DataAccess.Client.OracleParameter("i_Quest2", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm23.Direction = System.Data.ParameterDirection.Input;
		myParm23.Value = quest2;
		myCommand.Parameters.Add(myParm23);
		Oracle.DataAccess.Client.OracleParameter myParm24 = new Oracle.DataAccess.Client.OracleParameter("i_Quest3", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm24.Direction = System.Data.ParameterDirection.Input;
		myParm24.Value = quest3;
		myCommand.Parameters.Add(myParm24);
		Oracle.DataAccess.Client.OracleParameter myParm25 = new Oracle.DataAccess.Client.OracleParameter("i_Quest4", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm25.Direction = System.Data.ParameterDirection.Input;
		myParm25.Value = quest4;
		myCommand.Parameters.Add(myParm25);
		Oracle.DataAccess.Client.OracleParameter myParm26 = new Oracle.DataAccess.Client.OracleParameter("i_Quest5", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm26.Direction = System.Data.ParameterDirection.Input;
		myParm26.Value = quest5;
		myCommand.Parameters.Add(myParm26);
		Oracle.DataAccess.Client.OracleParameter myParm27 = new Oracle.DataAccess.Client.OracleParameter("i_Quest6", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm27.Direction = System.Data.ParameterDirection.Input;
		myParm27.Value = quest6;
		myCommand.Parameters.Add(myParm27);
		Oracle.DataAccess.Client.OracleParameter myParm28 = new Oracle.DataAccess.Client.OracleParameter("i_Quest7", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm28.Direction = System.Data.ParameterDirection.Input;
		myParm28.Value = quest7;
		myCommand.Parameters.Add(myParm28);
		Oracle.DataAccess.Client.OracleParameter myParm29 = new Oracle.DataAccess.Client.OracleParameter("i_Quest8", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm29.Direction = System.Data.ParameterDirection.Input;
		myParm29.Value = quest8;
		myCommand.Parameters.Add(myParm29);
		Oracle.DataAccess.Client.OracleParameter myParm30 = new Oracle.DataAccess.Client.OracleParameter("i_Quest9", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm30.Direction = System.Data.ParameterDirection.Input;
		myParm30.Value = quest9;
		myCommand.Parameters.Add(myParm30);
		// The education code sits in the slot between i_Quest9 and i_Quest11, so there is no
		// i_Quest10 parameter. Moving this Add would shift every later answer by one position.
		Oracle.DataAccess.Client.OracleParameter myParm31 = new Oracle.DataAccess.Client.OracleParameter("i_EduCode", Oracle.DataAccess.Client.OracleDbType.Decimal, 1);
		myParm31.Direction = System.Data.ParameterDirection.Input;
		myParm31.Value = educode;
		myCommand.Parameters.Add(myParm31);
		Oracle.DataAccess.Client.OracleParameter myParm32 = new Oracle.DataAccess.Client.OracleParameter("i_Quest11", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm32.Direction = System.Data.ParameterDirection.Input;
		myParm32.Value = quest11;
		myCommand.Parameters.Add(myParm32);
		Oracle.DataAccess.Client.OracleParameter myParm33 = new Oracle.DataAccess.Client.OracleParameter("i_Quest12", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm33.Direction = System.Data.ParameterDirection.Input;
		myParm33.Value = quest12;
		myCommand.Parameters.Add(myParm33);
		Oracle.DataAccess.Client.OracleParameter myParm34 = new Oracle.DataAccess.Client.OracleParameter("i_Quest13", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm34.Direction = System.Data.ParameterDirection.Input;
		myParm34.Value = quest13;
		myCommand.Parameters.Add(myParm34);
		Oracle.DataAccess.Client.OracleParameter myParm35 = new Oracle.DataAccess.Client.OracleParameter("i_Quest14", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm35.Direction = System.Data.ParameterDirection.Input;
		myParm35.Value = quest14;
		myCommand.Parameters.Add(myParm35);
		Oracle.DataAccess.Client.OracleParameter myParm36 = new Oracle.DataAccess.Client.OracleParameter("i_Quest15", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm36.Direction = System.Data.ParameterDirection.Input;
		myParm36.Value = quest15;
		myCommand.Parameters.Add(myParm36);
		Oracle.DataAccess.Client.OracleParameter myParm37 = new Oracle.DataAccess.Client.OracleParameter("i_Quest16", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm37.Direction = System.Data.ParameterDirection.Input;
		myParm37.Value = quest16;
		myCommand.Parameters.Add(myParm37);
		Oracle.DataAccess.Client.OracleParameter myParm38 = new Oracle.DataAccess.Client.OracleParameter("i_Quest17", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm38.Direction = System.Data.ParameterDirection.Input;
		myParm38.Value = quest17;
		myCommand.Parameters.Add(myParm38);
		Oracle.DataAccess.Client.OracleParameter myParm39 = new Oracle.DataAccess.Client.OracleParameter("i_Quest18", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm39.Direction = System.Data.ParameterDirection.Input;
		myParm39.Value = quest18;
		myCommand.Parameters.Add(myParm39);
		Oracle.DataAccess.Client.OracleParameter myParm40 = new Oracle.DataAccess.Client.OracleParameter("i_Quest19", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm40.Direction = System.Data.ParameterDirection.Input;
		myParm40.Value = quest19;
		myCommand.Parameters.Add(myParm40);
		Oracle.DataAccess.Client.OracleParameter myParm41 = new Oracle.DataAccess.Client.OracleParameter("i_Quest20", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm41.Direction = System.Data.ParameterDirection.Input;
		myParm41.Value = quest20;
		myCommand.Parameters.Add(myParm41);
		Oracle.DataAccess.Client.OracleParameter myParm42 = new Oracle.DataAccess.Client.OracleParameter("i_Quest21", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm42.Direction = System.Data.ParameterDirection.Input;
		myParm42.Value = quest21;
		myCommand.Parameters.Add(myParm42);
		Oracle.DataAccess.Client.OracleParameter myParm43 = new Oracle.DataAccess.Client.OracleParameter("i_Quest22", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm43.Direction = System.Data.ParameterDirection.Input;
		myParm43.Value = quest22;
		myCommand.Parameters.Add(myParm43);
		// The only output parameter, added last to match its place in the procedure's signature.
		// It has room for up to 5000 characters of message text.
		myCommand.Parameters.Add("o_err_msg", Oracle.DataAccess.Client.OracleDbType.Varchar2, 5000).Direction = System.Data.ParameterDirection.Output;
		// Runs the procedure. Errors raised inside it come back as an OracleException and are
		// handled by the catch below. Problems the procedure reports itself come back in
		// o_err_msg.
		myCommand.ExecuteNonQuery();
		conn.Dispose();
		// ExecuteNonQuery has already placed the output value in the parameter object, so it can
		// be read after the connection is disposed.
		string errmsg = myCommand.Parameters["o_err_msg"].Value.ToString();
		// When the procedure leaves o_err_msg empty, its text form here is the literal "null".
		// Mapping that to an empty string gives callers a single success value.
		if (errmsg == "null")
		{
			errmsg = "";
		}
		return errmsg;
	}
	catch (Exception ex)
	{
		conn?.Dispose();
		// Returns the exception's ToString output, which holds the type, message and stack trace,
		// as the error text. A failed call therefore never throws to the caller.
		return ex.ToString();
	}
}
/// <summary>
/// Variant of SaveAnswers that targets SaveAnswers19and21. It takes the same identity, contact and
/// date fields, answers 1 to 9, the education code, and answers 11 and 12. It then skips answers 13
/// to 16 and adds answers 23 to 26, for 43 inputs in all. The result and the error handling match
/// SaveAnswers exactly.
/// </summary>
public string SaveAnswers19and21(string youthIdNo, int compcode, string fname, string mname, string lname, string dob, string gender, string manualSurveyDt, string address1, string address2, string city, string stateCd, string zip, string homephone, string cellphone, string email, int fosterCounty, string contactName, string contactPhone, string contactEmail, string surveyCompleteDt, string quest1, string quest2, string quest3, string quest4, string quest5, string quest6, string quest7, string quest8, string quest9, int educode, string quest11, string quest12, string quest17, string quest18, string quest19, string quest20, string quest21, string quest22, string quest23, string quest24, string quest25, string quest26)
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		// Only the procedure name and the answer list differ from SaveAnswers. The Add calls from
		// here through i_Quest12 are identical in order and size.
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.SaveAnswers19and21", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		// Binding is positional here too, so this sequence has to match the declared parameters of
		// SaveAnswers19and21, not those of SaveAnswers.
		Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_YouthIdNo", Oracle.DataAccess.Client.OracleDbType.Varchar2, 10);
		myParm1.Direction = System.Data.ParameterDirection.Input;
		myParm1.Value = youthIdNo;
		myCommand.Parameters.Add(myParm1);
		Oracle.DataAccess.Client.OracleParameter myParm2 = new Oracle.DataAccess.Client.OracleParameter("i_CompCode", Oracle.DataAccess.Client.OracleDbType.Decimal, 1);
		myParm2.Direction = System.Data.ParameterDirection.Input;
		myParm2.Value = compcode;
		myCommand.Parameters.Add(myParm2);
		Oracle.DataAccess.Client.OracleParameter myParm3 = new Oracle.DataAccess.Client.OracleParameter("i_FName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm3.Direction = System.Data.ParameterDirection.Input;
		myParm3.Value = fname;
		myCommand.Parameters.Add(myParm3);
		Oracle.DataAccess.Client.OracleParameter myParm4 = new Oracle.DataAccess.Client.OracleParameter("i_MName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm4.Direction = System.Data.ParameterDirection.Input;
		myParm4.Value = mname;
		myCommand.Parameters.Add(myParm4);
		Oracle.DataAccess.Client.OracleParameter myParm5 = new Oracle.DataAccess.Client.OracleParameter("i_LName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm5.Direction = System.Data.ParameterDirection.Input;
		myParm5.Value = lname;
		myCommand.Parameters.Add(myParm5);
		Oracle.DataAccess.Client.OracleParameter myParm6 = new Oracle.DataAccess.Client.OracleParameter("i_DOB", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm6.Direction = System.Data.ParameterDirection.Input;
		myParm6.Value = dob;
		myCommand.Parameters.Add(myParm6);
		Oracle.DataAccess.Client.OracleParameter myParm7 = new Oracle.DataAccess.Client.OracleParameter("i_Gender", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1);
		myParm7.Direction = System.Data.ParameterDirection.Input;
		myParm7.Value = gender;
		myCommand.Parameters.Add(myParm7);
		Oracle.DataAccess.Client.OracleParameter myParm8 = new Oracle.DataAccess.Client.OracleParameter("i_ManualSurveyDt", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm8.Direction = System.Data.ParameterDirection.Input;
		myParm8.Value = manualSurveyDt;
		myCommand.Parameters.Add(myParm8);
		Oracle.DataAccess.Client.OracleParameter myParm9 = new Oracle.DataAccess.Client.OracleParameter("i_Line1", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm9.Direction = System.Data.ParameterDirection.Input;
		myParm9.Value = address1;
		myCommand.Parameters.Add(myParm9);
		Oracle.DataAccess.Client.OracleParameter myParm10 = new Oracle.DataAccess.Client.OracleParameter("i_Line2", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm10.Direction = System.Data.ParameterDirection.Input;
		myParm10.Value = address2;
		myCommand.Parameters.Add(myParm10);
		Oracle.DataAccess.Client.OracleParameter myParm11 = new Oracle.DataAccess.Client.OracleParameter("i_City", Oracle.DataAccess.Client.OracleDbType.Varchar2, 30);
		myParm11.Direction = System.Data.ParameterDirection.Input;
		myParm11.Value = city;
		myCommand.Parameters.Add(myParm11);
		Oracle.DataAccess.Client.OracleParameter myParm12 = new Oracle.DataAccess.Client.OracleParameter("i_StateCode", Oracle.DataAccess.Client.OracleDbType.Varchar2, 2);
		myParm12.Direction = System.Data.ParameterDirection.Input;
		myParm12.Value = stateCd;
		myCommand.Parameters.Add(myParm12);
		Oracle.DataAccess.Client.OracleParameter myParm13 = new Oracle.DataAccess.Client.OracleParameter("i_ZipCode", Oracle.DataAccess.Client.OracleDbType.Varchar2, 10);
		myParm13.Direction = System.Data.ParameterDirection.Input;
		myParm13.Value = zip;
		myCommand.Parameters.Add(myParm13);
		Oracle.DataAccess.Client.OracleParameter myParm14 = new Oracle.DataAccess.Client.OracleParameter("i_HomePh", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm14.Direction = System.Data.ParameterDirection.Input;
		myParm14.Value = homephone;
		myCommand.Parameters.Add(myParm14);
		Oracle.DataAccess.Client.OracleParameter myParm15 = new Oracle.DataAccess.Client.OracleParameter("i_CellPh", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm15.Direction = System.Data.ParameterDirection.Input;
		myParm15.Value = cellphone;
		myCommand.Parameters.Add(myParm15);
		Oracle.DataAccess.Client.OracleParameter myParm16 = new Oracle.DataAccess.Client.OracleParameter("i_Email", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm16.Direction = System.Data.ParameterDirection.Input;
		myParm16.Value = email;
		myCommand.Parameters.Add(myParm16);
		Oracle.DataAccess.Client.OracleParameter myParm17 = new Oracle.DataAccess.Client.OracleParameter("i_FCCounty", Oracle.DataAccess.Client.OracleDbType.Decimal, 2);
		myParm17.Direction = System.Data.ParameterDirection.Input;
		myParm17.Value = fosterCounty;
		myCommand.Parameters.Add(myParm17);
		Oracle.DataAccess.Client.OracleParameter myParm18 = new Oracle.DataAccess.Client.OracleParameter("i_ContactName", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm18.Direction = System.Data.ParameterDirection.Input;
		myParm18.Value = contactName;
		myCommand.Parameters.Add(myParm18);
		Oracle.DataAccess.Client.OracleParameter myParm19 = new Oracle.DataAccess.Client.OracleParameter("i_ContactPhone", Oracle.DataAccess.Client.OracleDbType.Varchar2, 14);
		myParm19.Direction = System.Data.ParameterDirection.Input;
		myParm19.Value = contactPhone;
		myCommand.Parameters.Add(myParm19);
		Oracle.DataAccess.Client.OracleParameter myParm20 = new Oracle.DataAccess.Client.OracleParameter("i_ContactEmail", Oracle.DataAccess.Client.OracleDbType.Varchar2, 60);
		myParm20.Direction = System.Data.ParameterDirection.Input;
		myParm20.Value = contactEmail;
		myCommand.Parameters.Add(myParm20);
		Oracle.DataAccess.Client.OracleParameter myParm21 = new Oracle.DataAccess.Client.OracleParameter("i_SurveyCompleteDt", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm21.Direction = System.Data.ParameterDirection.Input;
		myParm21.Value = surveyCompleteDt;
		myCommand.Parameters.Add(myParm21);
		Oracle.DataAccess.Client.OracleParameter myParm22 = new Oracle.DataAccess.Client.OracleParameter("i_Quest1", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm22.Direction = System.Data.ParameterDirection.Input;
		myParm22.Value = quest1;
		myCommand.Parameters.Add(myParm22);
		Oracle.DataAccess.Client.OracleParameter myParm23 = new Oracle.DataAccess.Client.OracleParameter("i_Quest2", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm23.Direction = System.Data.ParameterDirection.Input;
		myParm23.Value = quest2;
		myCommand.Parameters.Add(myParm23);
		Oracle.DataAccess.Client.OracleParameter myParm24 = new Oracle.DataAccess.Client.OracleParameter("i_Quest3", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm24.Direction = System.Data.ParameterDirection.Input;
		myParm24.Value = quest3;
		myCommand.Parameters.Add(myParm24);
		Oracle.DataAccess.Client.OracleParameter myParm25 = new Oracle.DataAccess.Client.OracleParameter("i_Quest4", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm25.Direction = System.Data.ParameterDirection.Input;
		myParm25.Value = quest4;
		myCommand.Parameters.Add(myParm25);
		Oracle.DataAccess.Client.OracleParameter myParm26 = new Oracle.DataAccess.Client.OracleParameter("i_Quest5", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm26.Direction = System.Data.ParameterDirection.Input;
		myParm26.Value = quest5;
		myCommand.Parameters.Add(myParm26);
		Oracle.DataAccess.Client.OracleParameter myParm27 = new Oracle.DataAccess.Client.OracleParameter("i_Quest6", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm27.Direction = System.Data.ParameterDirection.Input;
		myParm27.Value = quest6;
		myCommand.Parameters.Add(myParm27);
		Oracle.DataAccess.Client.OracleParameter myParm28 = new Oracle.DataAccess.Client.OracleParameter("i_Quest7", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm28.Direction = System.Data.ParameterDirection.Input;
		myParm28.Value = quest7;
		myCommand.Parameters.Add(myParm28);
		Oracle.DataAccess.Client.OracleParameter myParm29 = new Oracle.DataAccess.Client.OracleParameter("i_Quest8", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm29.Direction = System.Data.ParameterDirection.Input;
		myParm29.Value = quest8;
		myCommand.Parameters.Add(myParm29);
		Oracle.DataAccess.Client.OracleParameter myParm30 = new Oracle.DataAccess.Client.OracleParameter("i_Quest9", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm30.Direction = System.Data.ParameterDirection.Input;
		myParm30.Value = quest9;
		myCommand.Parameters.Add(myParm30);
		Oracle.DataAccess.Client.OracleParameter myParm31 = new Oracle.DataAccess.Client.OracleParameter("i_EduCode", Oracle.DataAccess.Client.OracleDbType.Decimal, 1);
		myParm31.Direction = System.Data.ParameterDirection.Input;
		myParm31.Value = educode;
		myCommand.Parameters.Add(myParm31);
		Oracle.DataAccess.Client.OracleParameter myParm32 = new Oracle.DataAccess.Client.OracleParameter("i_Quest11", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm32.Direction = System.Data.ParameterDirection.Input;
		myParm32.Value = quest11;
		myCommand.Parameters.Add(myParm32);
		Oracle.DataAccess.Client.OracleParameter myParm33 = new Oracle.DataAccess.Client.OracleParameter("i_Quest12", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm33.Direction = System.Data.ParameterDirection.Input;
		myParm33.Value = quest12;
		myCommand.Parameters.Add(myParm33);
		// After i_Quest12 this list jumps straight to i_Quest17, with no Quest13 to Quest16
		// parameters. The variable numbering skips myParm34 to myParm37 in step, but only the
		// order of the Add calls matters.
		Oracle.DataAccess.Client.OracleParameter myParm38 = new Oracle.DataAccess.Client.OracleParameter("i_Quest17", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm38.Direction = System.Data.ParameterDirection.Input;
		myParm38.Value = quest17;
		myCommand.Parameters.Add(myParm38);
		Oracle.DataAccess.Client.OracleParameter myParm39 = new Oracle.DataAccess.Client.OracleParameter("i_Quest18", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm39.Direction = System.Data.ParameterDirection.Input;
		myParm39.Value = quest18;
		myCommand.Parameters.Add(myParm39);
		Oracle.DataAccess.Client.OracleParameter myParm40 = new Oracle.DataAccess.Client.OracleParameter("i_Quest19", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm40.Direction = System.Data.ParameterDirection.Input;
		myParm40.Value = quest19;
		myCommand.Parameters.Add(myParm40);
		Oracle.DataAccess.Client.OracleParameter myParm41 = new Oracle.DataAccess.Client.OracleParameter("i_Quest20", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm41.Direction = System.Data.ParameterDirection.Input;
		myParm41.Value = quest20;
		myCommand.Parameters.Add(myParm41);
		Oracle.DataAccess.Client.OracleParameter myParm42 = new Oracle.DataAccess.Client.OracleParameter("i_Quest21", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm42.Direction = System.Data.ParameterDirection.Input;
		myParm42.Value = quest21;
		myCommand.Parameters.Add(myParm42);
		Oracle.DataAccess.Client.OracleParameter myParm43 = new Oracle.DataAccess.Client.OracleParameter("i_Quest22", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm43.Direction = System.Data.ParameterDirection.Input;
		myParm43.Value = quest22;
		myCommand.Parameters.Add(myParm43);
		// These four answers exist only in this variant. They come after i_Quest22 and before the
		// o_err_msg output.
		Oracle.DataAccess.Client.OracleParameter myParm44 = new Oracle.DataAccess.Client.OracleParameter("i_Quest23", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm44.Direction = System.Data.ParameterDirection.Input;
		myParm44.Value = quest23;
		myCommand.Parameters.Add(myParm44);
		Oracle.DataAccess.Client.OracleParameter myParm45 = new Oracle.DataAccess.Client.OracleParameter("i_Quest24", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm45.Direction = System.Data.ParameterDirection.Input;
		myParm45.Value = quest24;
		myCommand.Parameters.Add(myParm45);
		Oracle.DataAccess.Client.OracleParameter myParm46 = new Oracle.DataAccess.Client.OracleParameter("i_Quest25", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm46.Direction = System.Data.ParameterDirection.Input;
		myParm46.Value = quest25;
		myCommand.Parameters.Add(myParm46);
		Oracle.DataAccess.Client.OracleParameter myParm47 = new Oracle.DataAccess.Client.OracleParameter("i_Quest26", Oracle.DataAccess.Client.OracleDbType.Varchar2, 3);
		myParm47.Direction = System.Data.ParameterDirection.Input;
		myParm47.Value = quest26;
		myCommand.Parameters.Add(myParm47);
		// Same 5000-character error output as in SaveAnswers, again the last parameter.
		myCommand.Parameters.Add("o_err_msg", Oracle.DataAccess.Client.OracleDbType.Varchar2, 5000).Direction = System.Data.ParameterDirection.Output;
		myCommand.ExecuteNonQuery();
		conn.Dispose();
		string errmsg = myCommand.Parameters["o_err_msg"].Value.ToString();
		// Same "null"-to-empty mapping as in SaveAnswers, so an empty return means the procedure
		// reported no error.
		if (errmsg == "null")
		{
			errmsg = "";
		}
		return errmsg;
	}
	catch (Exception ex)
	{
		conn?.Dispose();
		// As in SaveAnswers, the caller gets the full exception text rather than an exception.
		return ex.ToString();
	}
}
/// <summary>
/// Checks the birth date tied to a login ID and returns { validFlag, periodFlag }. Which procedure
/// runs depends on Globals.seventeen. The first branch has no period output and fills slot 1 with
/// "X". The second reads the reporting period from the procedure.
/// </summary>
public string[] ValidateBirthDate(string loginID)
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		// Slot 0 always gets the procedure's o_Valid text. Slot 1 gets either the fixed "X" or
		// o_RepPeriod, depending on the branch.
		string[] retval = new string[2];
		// Any value other than the exact string "false" takes this branch. For example, null or
		// "False" both lead to chkDateofBirthValid, and only "false" leads to the combined check.
		if (Globals.seventeen != "false")
		{
			var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.chkDateofBirthValid", conn);
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
			Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_SurveyID", Oracle.DataAccess.Client.OracleDbType.Varchar2);
			myParm1.Direction = System.Data.ParameterDirection.Input;
			myParm1.Value = loginID;
			myCommand.Parameters.Add(myParm1);
			// A one-character output, so the validity answer is a single-letter code. The catch
			// below uses "N" in the same slot for failure.
			myCommand.Parameters.Add("o_Valid", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1).Direction = System.Data.ParameterDirection.Output;
			myCommand.ExecuteNonQuery();
			conn.Dispose();
			// Read after the connection is disposed. This works because the value is already in
			// the parameter object.
			retval[0] = myCommand.Parameters["o_Valid"].Value.ToString();
			// "X" marks that this branch computed no reporting period. It keeps the array at two
			// elements, so callers can read index 1 in both branches.
			retval[1] = "X";
			return retval;
		}
		else
		{
			// The combined check takes the same single survey-ID input but returns two
			// one-character outputs: validity and reporting period.
			var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.chkDateofBirthAndSurveryPeriod", conn);
			myCommand.CommandType = System.Data.CommandType.StoredProcedure;
			Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_SurveyID", Oracle.DataAccess.Client.OracleDbType.Varchar2);
			myParm1.Direction = System.Data.ParameterDirection.Input;
			myParm1.Value = loginID;
			myCommand.Parameters.Add(myParm1);
			myCommand.Parameters.Add("o_Valid", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1).Direction = System.Data.ParameterDirection.Output;
			// Added after o_Valid, since positional binding needs the procedure's output order to
			// match.
			myCommand.Parameters.Add("o_RepPeriod", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1).Direction = System.Data.ParameterDirection.Output;
			myCommand.ExecuteNonQuery();
			conn.Dispose();
			retval[0] = myCommand.Parameters["o_Valid"].Value.ToString();
			// The period code is passed on as returned. The catch path uses "0" in this slot,
			// which callers may need to tell apart from real period codes.
			retval[1] = myCommand.Parameters["o_RepPeriod"].Value.ToString();
			return retval;
		}
	}
	catch (Exception ex)
	{
		conn?.Dispose();
		// Any failure, including a connection error, is reported as "N" (not valid) with period
		// "0". Callers cannot tell a database error apart from a failed check, so the error is
		// logged to the same text file as in ValidateLogin.
		try {
			// Appends one block per failure to error_log.txt in the application base directory.
			// The file is created if it does not exist. Each block holds a local timestamp, the
			// exception message, the stack trace and a dashed separator line.
			System.IO.File.AppendAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error_log.txt"),
				$"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Exception: {ex.Message}\nStack Trace:\n{ex.StackTrace}\n----------------------------------------\n");
		}
		catch { }
		// A new array is built here because the one from the try block is out of scope. Both
		// failure values are fixed.
		string[] retval = new string[2];
		retval[0] = "N";
		retval[1] = "0";
		return retval;
	}
}
/// <summary>
/// Checks a login or survey ID with CheckSurveyId and returns two one-character codes. Slot 0 comes
/// from o_YN and slot 1 from o_SurveyCompYN. Any failure gives { "N", "N" }, and the exception is
/// logged to error_log.txt.
/// </summary>
public string[] ValidateLogin(string loginID)
{
	Oracle.DataAccess.Client.OracleConnection conn = null;
	try
	{
		conn = new Oracle.DataAccess.Client.OracleConnection(connectstring);
		if (conn.State != System.Data.ConnectionState.Open)
		{
			conn.Open();
		}
		// Its input parameter is named i_SurveyNum, while ValidateBirthDate's is i_SurveyID. Both
		// get the same loginID string.
		var myCommand = new Oracle.DataAccess.Client.OracleCommand("NYTDSurveyPkg.CheckSurveyId", conn);
		myCommand.CommandType = System.Data.CommandType.StoredProcedure;
		Oracle.DataAccess.Client.OracleParameter myParm1 = new Oracle.DataAccess.Client.OracleParameter("i_SurveyNum", Oracle.DataAccess.Client.OracleDbType.Varchar2);
		myParm1.Direction = System.Data.ParameterDirection.Input;
		myParm1.Value = loginID;
		myCommand.Parameters.Add(myParm1);
		// The two outputs are added in the order the procedure declares them, so the answer flag
		// comes first and the completion flag second.
		myCommand.Parameters.Add("o_YN", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1).Direction = System.Data.ParameterDirection.Output;
		myCommand.Parameters.Add("o_SurveyCompYN", Oracle.DataAccess.Client.OracleDbType.Varchar2, 1).Direction = System.Data.ParameterDirection.Output;
		myCommand.ExecuteNonQuery();
		conn.Dispose();
		string[] retval = new string[2];
		// The output values are read from the parameter collection after the connection is gone.
		// ExecuteNonQuery filled them during the call.
		retval[0] = myCommand.Parameters["o_YN"].Value.ToString();
		retval[1] = myCommand.Parameters["o_SurveyCompYN"].Value.ToString();
		return retval;
	}
	catch (Exception ex)
	{
		conn?.Dispose();
		// The fallback is set before logging, so the caller still gets { "N", "N" } even if the
		// log write fails.
		string[] retval = new string[2];
		retval[0] = "N";
		retval[1] = "N";
		// Log the error to a text file
		string logPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error_log.txt");
		// The same entry layout as ValidateBirthDate's log, so both methods' failures read alike
		// in one file.
		string errorLog = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] Exception: {ex.Message}\nStack Trace:\n{ex.StackTrace}\n----------------------------------------\n";
		// A failed log write, such as one caused by missing write permission, is swallowed so that
		// the fallback array is still returned instead of a new exception.
		try {
			System.IO.File.AppendAllText(logPath, errorLog);
		}
		catch { }
		return retval;
	}
}
}
