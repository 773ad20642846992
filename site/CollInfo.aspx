<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="CollInfo" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Your contact details</h1>
    <p>Leave blank what you do not want to give. Phone numbers take the form (999)999-9999; dates the form mm/dd/yyyy.</p>
    <table>
        <tr><td>First name</td><td><asp:TextBox ID="txtFName" runat="server" MaxLength="30" /></td></tr>
        <tr><td>Middle initial</td><td><asp:TextBox ID="txtMI" runat="server" MaxLength="1" /></td></tr>
        <tr><td>Last name</td><td><asp:TextBox ID="txtLName" runat="server" MaxLength="30" /></td></tr>
        <tr><td>Date of birth</td><td><asp:TextBox ID="birthBDP" runat="server" /></td></tr>
        <tr><td>Gender</td><td><asp:DropDownList ID="genderDDLB" runat="server">
            <asp:ListItem Value="" Text="" />
            <asp:ListItem Value="M" Text="Male" />
            <asp:ListItem Value="F" Text="Female" />
        </asp:DropDownList></td></tr>
        <tr><td>Address</td><td><asp:TextBox ID="txtAddress1" runat="server" MaxLength="60" /></td></tr>
        <tr><td>Address line 2</td><td><asp:TextBox ID="txtAddress2" runat="server" MaxLength="60" /></td></tr>
        <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server" MaxLength="30" /></td></tr>
        <tr><td>State</td><td><asp:DropDownList ID="cmbState" runat="server">
            <asp:ListItem Value="" Text="" />
            <asp:ListItem>AL</asp:ListItem>
            <asp:ListItem>AK</asp:ListItem>
            <asp:ListItem>AZ</asp:ListItem>
            <asp:ListItem>AR</asp:ListItem>
            <asp:ListItem>CA</asp:ListItem>
            <asp:ListItem>CO</asp:ListItem>
            <asp:ListItem>CT</asp:ListItem>
            <asp:ListItem>DE</asp:ListItem>
            <asp:ListItem>FL</asp:ListItem>
            <asp:ListItem>GA</asp:ListItem>
            <asp:ListItem>HI</asp:ListItem>
            <asp:ListItem>ID</asp:ListItem>
            <asp:ListItem>IL</asp:ListItem>
            <asp:ListItem>IN</asp:ListItem>
            <asp:ListItem>IA</asp:ListItem>
            <asp:ListItem>KS</asp:ListItem>
            <asp:ListItem>KY</asp:ListItem>
            <asp:ListItem>LA</asp:ListItem>
            <asp:ListItem>ME</asp:ListItem>
            <asp:ListItem>MD</asp:ListItem>
            <asp:ListItem>MA</asp:ListItem>
            <asp:ListItem>MI</asp:ListItem>
            <asp:ListItem>MN</asp:ListItem>
            <asp:ListItem>MS</asp:ListItem>
            <asp:ListItem>MO</asp:ListItem>
            <asp:ListItem>MT</asp:ListItem>
            <asp:ListItem>NE</asp:ListItem>
            <asp:ListItem>NV</asp:ListItem>
            <asp:ListItem>NH</asp:ListItem>
            <asp:ListItem>NJ</asp:ListItem>
            <asp:ListItem>NM</asp:ListItem>
            <asp:ListItem>NY</asp:ListItem>
            <asp:ListItem>NC</asp:ListItem>
            <asp:ListItem>ND</asp:ListItem>
            <asp:ListItem>OH</asp:ListItem>
            <asp:ListItem>OK</asp:ListItem>
            <asp:ListItem>OR</asp:ListItem>
            <asp:ListItem>PA</asp:ListItem>
            <asp:ListItem>RI</asp:ListItem>
            <asp:ListItem>SC</asp:ListItem>
            <asp:ListItem>SD</asp:ListItem>
            <asp:ListItem>TN</asp:ListItem>
            <asp:ListItem>TX</asp:ListItem>
            <asp:ListItem>UT</asp:ListItem>
            <asp:ListItem>VT</asp:ListItem>
            <asp:ListItem>VA</asp:ListItem>
            <asp:ListItem>WA</asp:ListItem>
            <asp:ListItem>WV</asp:ListItem>
            <asp:ListItem>WI</asp:ListItem>
            <asp:ListItem>WY</asp:ListItem>
        </asp:DropDownList></td></tr>
        <tr><td>ZIP code</td><td><asp:TextBox ID="txtZip" runat="server" MaxLength="10" /></td></tr>
        <tr><td>Home phone (999)999-9999</td><td><asp:TextBox ID="txtHomePhone" runat="server" MaxLength="13" /></td></tr>
        <tr><td>Cell phone (999)999-9999</td><td><asp:TextBox ID="txtCellPhone" runat="server" MaxLength="13" /></td></tr>
        <tr><td>Email address</td><td><asp:TextBox ID="txtEmailAddress" runat="server" MaxLength="60" Text="name@provider.com" /></td></tr>
        <tr><td>County of your foster care</td><td><asp:DropDownList ID="countyDDLB" runat="server">
            <asp:ListItem Value="" Text="" />
            <asp:ListItem Value="1" Text="Alcona" />
            <asp:ListItem Value="2" Text="Alger" />
            <asp:ListItem Value="3" Text="Allegan" />
            <asp:ListItem Value="4" Text="Alpena" />
            <asp:ListItem Value="5" Text="Antrim" />
            <asp:ListItem Value="6" Text="Arenac" />
            <asp:ListItem Value="7" Text="Baraga" />
            <asp:ListItem Value="8" Text="Barry" />
            <asp:ListItem Value="9" Text="Bay" />
            <asp:ListItem Value="10" Text="Benzie" />
            <asp:ListItem Value="11" Text="Berrien" />
            <asp:ListItem Value="12" Text="Branch" />
            <asp:ListItem Value="13" Text="Calhoun" />
            <asp:ListItem Value="14" Text="Cass" />
            <asp:ListItem Value="15" Text="Charlevoix" />
            <asp:ListItem Value="16" Text="Cheboygan" />
            <asp:ListItem Value="17" Text="Chippewa" />
            <asp:ListItem Value="18" Text="Clare" />
            <asp:ListItem Value="19" Text="Clinton" />
            <asp:ListItem Value="20" Text="Crawford" />
            <asp:ListItem Value="21" Text="Delta" />
            <asp:ListItem Value="22" Text="Dickinson" />
            <asp:ListItem Value="23" Text="Eaton" />
            <asp:ListItem Value="24" Text="Emmet" />
            <asp:ListItem Value="25" Text="Genesee" />
            <asp:ListItem Value="26" Text="Gladwin" />
            <asp:ListItem Value="27" Text="Gogebic" />
            <asp:ListItem Value="28" Text="Grand Traverse" />
            <asp:ListItem Value="29" Text="Gratiot" />
            <asp:ListItem Value="30" Text="Hillsdale" />
            <asp:ListItem Value="31" Text="Houghton" />
            <asp:ListItem Value="32" Text="Huron" />
            <asp:ListItem Value="33" Text="Ingham" />
            <asp:ListItem Value="34" Text="Ionia" />
            <asp:ListItem Value="35" Text="Iosco" />
            <asp:ListItem Value="36" Text="Iron" />
            <asp:ListItem Value="37" Text="Isabella" />
            <asp:ListItem Value="38" Text="Jackson" />
            <asp:ListItem Value="39" Text="Kalamazoo" />
            <asp:ListItem Value="40" Text="Kalkaska" />
            <asp:ListItem Value="41" Text="Kent" />
            <asp:ListItem Value="42" Text="Keweenaw" />
            <asp:ListItem Value="43" Text="Lake" />
            <asp:ListItem Value="44" Text="Lapeer" />
            <asp:ListItem Value="45" Text="Leelanau" />
            <asp:ListItem Value="46" Text="Lenawee" />
            <asp:ListItem Value="47" Text="Livingston" />
            <asp:ListItem Value="48" Text="Luce" />
            <asp:ListItem Value="49" Text="Mackinac" />
            <asp:ListItem Value="50" Text="Macomb" />
            <asp:ListItem Value="51" Text="Manistee" />
            <asp:ListItem Value="52" Text="Marquette" />
            <asp:ListItem Value="53" Text="Mason" />
            <asp:ListItem Value="54" Text="Mecosta" />
            <asp:ListItem Value="55" Text="Menominee" />
            <asp:ListItem Value="56" Text="Midland" />
            <asp:ListItem Value="57" Text="Missaukee" />
            <asp:ListItem Value="58" Text="Monroe" />
            <asp:ListItem Value="59" Text="Montcalm" />
            <asp:ListItem Value="60" Text="Montmorency" />
            <asp:ListItem Value="61" Text="Muskegon" />
            <asp:ListItem Value="62" Text="Newaygo" />
            <asp:ListItem Value="63" Text="Oakland" />
            <asp:ListItem Value="64" Text="Oceana" />
            <asp:ListItem Value="65" Text="Ogemaw" />
            <asp:ListItem Value="66" Text="Ontonagon" />
            <asp:ListItem Value="67" Text="Osceola" />
            <asp:ListItem Value="68" Text="Oscoda" />
            <asp:ListItem Value="69" Text="Otsego" />
            <asp:ListItem Value="70" Text="Ottawa" />
            <asp:ListItem Value="71" Text="Presque Isle" />
            <asp:ListItem Value="72" Text="Roscommon" />
            <asp:ListItem Value="73" Text="Saginaw" />
            <asp:ListItem Value="74" Text="St. Clair" />
            <asp:ListItem Value="75" Text="St. Joseph" />
            <asp:ListItem Value="76" Text="Sanilac" />
            <asp:ListItem Value="77" Text="Schoolcraft" />
            <asp:ListItem Value="78" Text="Shiawassee" />
            <asp:ListItem Value="79" Text="Tuscola" />
            <asp:ListItem Value="80" Text="Van Buren" />
            <asp:ListItem Value="81" Text="Washtenaw" />
            <asp:ListItem Value="82" Text="Wayne" />
            <asp:ListItem Value="83" Text="Wexford" />
        </asp:DropDownList></td></tr>
        <tr><td>Someone who will know how to reach you</td><td><asp:TextBox ID="txtContactName" runat="server" MaxLength="60" /></td></tr>
        <tr><td>Their phone (999)999-9999</td><td><asp:TextBox ID="txtContactPhone" runat="server" MaxLength="13" /></td></tr>
        <tr><td>Their email address</td><td><asp:TextBox ID="txtContactEmail" runat="server" MaxLength="60" Text="name@provider.com" /></td></tr>
        <tr><td>Date the survey was taken, if on paper</td><td><asp:TextBox ID="surveytakenBDP" runat="server" /></td></tr>
    </table>
    <p><asp:Button ID="Button1" runat="server" Text="Continue to the survey" OnClick="Button1_Click" /></p>
</asp:Content>
