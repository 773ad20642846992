public partial class CollInfo
{
    protected global::System.Web.UI.WebControls.TextBox txtFName;
    protected global::System.Web.UI.WebControls.TextBox txtMI;
    protected global::System.Web.UI.WebControls.TextBox txtLName;
    protected global::System.Web.UI.WebControls.TextBox birthBDP;
    protected global::System.Web.UI.WebControls.TextBox txtAddress1;
    protected global::System.Web.UI.WebControls.TextBox txtAddress2;
    protected global::System.Web.UI.WebControls.TextBox txtCity;
    protected global::System.Web.UI.WebControls.TextBox txtZip;
    protected global::System.Web.UI.WebControls.TextBox txtHomePhone;
    protected global::System.Web.UI.WebControls.TextBox txtCellPhone;
    protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
    protected global::System.Web.UI.WebControls.TextBox txtContactName;
    protected global::System.Web.UI.WebControls.TextBox txtContactPhone;
    protected global::System.Web.UI.WebControls.TextBox txtContactEmail;
    protected global::System.Web.UI.WebControls.TextBox surveytakenBDP;
    protected global::System.Web.UI.WebControls.DropDownList genderDDLB;
    protected global::System.Web.UI.WebControls.DropDownList cmbState;
    protected global::System.Web.UI.WebControls.DropDownList countyDDLB;
}
