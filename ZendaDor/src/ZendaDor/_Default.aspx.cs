/*
 * Test page for one call. When Submit is clicked with OptName set to "1", it calls
 * GlobalNetOutstandingPosition on a new ZendaDor instance with fixed arguments. It writes the
 * returned value into the response. The text boxes are declared but not read.
 */
using System;

namespace ZendaDor
{
    public class CheckMethod : System.Web.UI.Page
    {
        /// <summary>
        /// These fields are bound by ASP.NET to the markup controls that carry the same IDs.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DropDownList OptName;
        protected System.Web.UI.WebControls.TextBox Username;
        protected System.Web.UI.WebControls.TextBox Password;
        protected System.Web.UI.WebControls.TextBox Datastr;
        protected System.Web.UI.WebControls.TextBox Firmnumber;
        protected System.Web.UI.WebControls.TextBox Finyear;
        protected System.Web.UI.WebControls.TextBox trdDate;
        protected System.Web.UI.WebControls.TextBox trdEndDate;
        protected System.Web.UI.WebControls.TextBox Clientcode;
        protected System.Web.UI.WebControls.TextBox CDSLFirmNo;
        protected System.Web.UI.WebControls.Button Submit;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            string DATETIME = DateTime.Now.ToString();
            string NSECMPID = "";

            // Only option "1" is handled, and any other value writes nothing.
            switch (OptName.Text)
            {
                case "1":
                    // Every argument is a literal, so what the user types into the form has no
                    // effect on this call.
                    Response.Write(
                        new ZendaDor().GlobalNetOutstandingPosition(1, 
                        "LD2101", 1, "", 1, 9999999, 
                        "CDSL", "IN300484", 0, "10323707", 1, "119983", 
                        "6380291", "1326198", "", 1, "", "Y", false, 
                        "", "LD2101", "LD", "IN3", "TP", "3", 
                        "4", "", "", 0, "", "Remark", 1)
                    );
                    break;
            }
        }
    }
}
