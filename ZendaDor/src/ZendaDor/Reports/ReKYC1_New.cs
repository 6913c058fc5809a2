/*
 * Builds a printable client report whose optional sections are shown or hidden by numeric flag
 * parameters, with a company header filled from a caret-delimited string and a logo read from a
 * stream. The constructor stores the stream and strings, turns off parameter prompting and
 * subscribes the data-source handler. That handler sets section visibility and the header before
 * layout. A separate print-progress handler splits a caret-delimited client-details parameter into
 * the client fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using SolvoRa;

namespace ZendaDor.Reports
{
    public partial class ReKYC1_New : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Holds the logo image data, read only when company details are non-blank; the constructor
        /// keeps the caller's stream reference.
        /// </summary>
        System.IO.MemoryStream ms = null;
        string lcCompany = ""; string lcMobile = ""; string lcEmail = "";
        private System.ComponentModel.IContainer components = null;
        public ReKYC1_New(MemoryStream str, string lcCompanydetails, string tcMobile, string tcEmail)
        {
            InitializeComponent();
            // With prompting off, the caller must set all flag and client parameters before the
            // document is built.
            RequestParameters = false;
            ms = str;
            lcCompany = lcCompanydetails;
            lcMobile = tcMobile;
            lcEmail = tcEmail;
            this.DataSourceDemanded += ReKYC1_New_DataSourceDemanded;
        }
        public void ExportPdf(string FileName)
        {
        }
        void ReKYC1_New_DataSourceDemanded(object sender, EventArgs e)
        {
            // Convert.ToString turns a null parameter value into an empty string, so the label is
            // blanked rather than throwing.
            xrLabel201.Text = System.Convert.ToString(tcClientCode.Value);

            xrLabel222.Text = System.Convert.ToString(tcCompanyName.Value);
            // Each optional section hidden here starts off, so only a flag equal to 1 can show it;
            // the bank details and demat sections are not reset and keep their designer visibility
            // unless their flag is 1.
            AddressSection1.Visible = false;
            AddressSection2.Visible = false;
            NomineeSection.Visible = false; VerificationSection.Visible = false;
            PhotoSection.Visible = false;
            SignatureSection.Visible = false;
            MandatorySection.Visible = true;
            // Convert.ToInt16 gives 0 for a null value and throws FormatException on non-numeric
            // text; any value other than 1, such as 2, leaves its section hidden.
            short isAddress = Convert.ToInt16(tnIsAddress.Value);
            short isTelNOs = Convert.ToInt16(tnIsTelNos.Value);
            short isOtherInfo = Convert.ToInt16(tnIsOtherInfo.Value);
            short isPhotos = Convert.ToInt16(tnIsPhotos.Value);
            short isBankDetails = Convert.ToInt16(tnIsBankDetails.Value);
            short isDemat = Convert.ToInt16(tnIsDemat.Value);
            short isNominee = Convert.ToInt16(tnIsNominee.Value);
            short isVerification = Convert.ToInt16(tnIsVerification.Value);
            short isSignature = Convert.ToInt16(tnIsSignature.Value);


            // Either the address flag or the telephone flag reveals both address sections.
            if (isAddress == 1 || isTelNOs == 1)
            {
                AddressSection1.Visible = true;
                AddressSection2.Visible = true;
                AddressSection2.Visible = true;
            }
            if (isPhotos == 1)
                PhotoSection.Visible = true;
                if (isBankDetails == 1) BankDetailsSection.Visible = true;
            if (isDemat == 1) DematSection.Visible = true;

            if (isNominee == 1) NomineeSection.Visible = true;
            if (isVerification == 1) VerificationSection.Visible = true;
            if (isSignature == 1) SignatureSection.Visible = true;
                // The logo and company details are read only when company details are non-blank,
                // so the stream must then hold readable image data.
                if (!string.IsNullOrWhiteSpace(lcCompany))
                {

                    //image 
                    picLogo.Image = Image.FromStream(ms);
                    // StretchImage fills the control and does not keep the logo's aspect ratio.
                    picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                // Eight caret fields are expected: "A^B^C^T^E^F^G^H" gives "A | B | C", "Tel:T",
                // "Email E" and "F | G | H"; fewer fields throw IndexOutOfRangeException.
                String[] pin1 = lcCompany.Split('^');

                txtCompanyDetails1.Text = "" + pin1[0] + " | " + pin1[1] + " | " + pin1[2] + "";
                txtCompanyEmail.Text = "Email " + pin1[4] + "";
                txtCompanyTel.Text = "Tel:" + pin1[3] + "";

                txtCompanyDetails2.Text = "" + pin1[5] + " | " + pin1[6] + " | " + pin1[7];
                }
        }

        void ReKYC1_New_PrintProgress(object sender, PrintEventArgs e)
        {
            #region  Mapping
            // The mapping runs only when there are at least 17 fields, so indices up to 16 are
            // valid; otherwise the labels keep their current text.
            string aa = System.Convert.ToString(tcClientDetails.Value);
            string[] name = aa.Split('^');
            if (name.Length >= 17)
            {
                // The raw value is compared with looked-up descriptions, and the "Resident" match
                // displays the "IR" description; if nothing matches, the label is left unchanged.
                if (name[4] == UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "Resident"))
                {
                    txtResidentialStatus.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "IR");
                }
                else if (name[4] == UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NR"))
                {
                    txtResidentialStatus.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NR");
                }
                else if (name[4] == UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NRI"))
                {
                    txtResidentialStatus.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NRI");
                }
                tcClientcode1.Text = System.Convert.ToString(tcClientCode.Value);
                txtClientName.Text = name[0];
                
                txtGender.Text = "";
                // Blank shows nothing, a literal "M" is matched directly, "F" is compared with its
                // looked-up description, and any other value shows the "O" description.
                if (string.IsNullOrWhiteSpace(name[5]))
                    txtGender.Text = "";
                else if (name[5] == "M")
                    txtGender.Text = UtilityFile.GetCodeDescriptionYesNO("Gender", "M");
                else if (name[5] == UtilityFile.GetCodeDescriptionYesNO("Gender", "F"))
                    txtGender.Text = UtilityFile.GetCodeDescriptionYesNO("Gender", "F");
                else
                    txtGender.Text = UtilityFile.GetCodeDescriptionYesNO("Gender", "O");
                
                txtMaritialStatus.Text = name[6];
                
                if (!string.IsNullOrWhiteSpace(name[8]))
                {
                    // "1" shows the IR description; any other non-blank value shows the NRI-NRI
                    // one.
                    if (name[8] == "1")
                        txtClientNationality.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "IR");
                    else
                        txtClientNationality.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NRI");

                }
                else txtClientNationality.Text ="";

                // Each name is built from two parts joined by a space, so a blank part leaves a
                // stray space.
                txtMoherName.Text = name[12] + " " + name[13];
                txtFatherSpouseName.Text = name[11] + " " + name[14];

                txtOccupation.Text = name[15];

                // "{0:0}" rounds to a whole number, so "250000.6" shows "250001"; parsing uses the
                // current culture, and non-numeric text throws FormatException.
                txtAnnualIncome.Text = string.IsNullOrWhiteSpace(name[16]) ? "" : String.Format("{0:0}", Convert.ToDouble(name[16]));

            }
            #endregion
        }

    }
}
