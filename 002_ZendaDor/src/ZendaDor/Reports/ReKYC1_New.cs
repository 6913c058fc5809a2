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
        System.IO.MemoryStream ms = null;
        string lcCompany = ""; string lcMobile = ""; string lcEmail = "";
        private System.ComponentModel.IContainer components = null;
        public ReKYC1_New(MemoryStream str, string lcCompanydetails, string tcMobile, string tcEmail)
        {
            InitializeComponent();
            // Parameters are not prompted for, so the caller must set every parameter value before
            // the document is built.
            RequestParameters = false;
            ms = str;
            lcCompany = lcCompanydetails;
            lcMobile = tcMobile;
            lcEmail = tcEmail;
            // Section visibility and header text are set when the data source is demanded, before
            // pages are generated.
            this.DataSourceDemanded += ReKYC1_New_DataSourceDemanded;
        }
        public void ExportPdf(string FileName)
        {
        }
        void ReKYC1_New_DataSourceDemanded(object sender, EventArgs e)
        {
            xrLabel201.Text = System.Convert.ToString(c558f41b87d82d817050fccf77d0162d8.Value);

            xrLabel222.Text = System.Convert.ToString(tcCompanyName.Value);
            // Optional sections start hidden, and each is shown again below only when its flag
            // parameter equals 1.
            cb025fbf7f6680d65de64465af8712dbb.Visible = false;
            c3026c062ab16892c0e81b19e298102ee.Visible = false;
            cc96b66ac66458e3e5597a425566ef891.Visible = false; c0628263f0e2cd9171e589d91a53687a5.Visible = false;
            c156466a40ae1618fe85b136f6b24807a.Visible = false;
            c18bd33a7af516c15222686db581729c9.Visible = false;
            ce548eda86bba7e0ec24933c3c3c1b1ea.Visible = true;
            // Each flag parameter is converted to a short, so a value outside that range or
            // non-numeric text throws.
            short isAddress = Convert.ToInt16(c280bb3771e19eb74b500e7cf6439c111.Value);
            short isTelNOs = Convert.ToInt16(c57e0b2fd69bc129d723e384559b388bb.Value);
            short isOtherInfo = Convert.ToInt16(cbb47fd40d0dca024577f1167efb37fde.Value);
            short isPhotos = Convert.ToInt16(cfa3b6aaff0f60ed6950205e433636b2e.Value);
            short isBankDetails = Convert.ToInt16(cc089c9200568559a535e3487b7101e90.Value);
            short isDemat = Convert.ToInt16(c546f2477592ab630dc9e75d20b74a3bc.Value);
            short isNominee = Convert.ToInt16(ce12287920defbf628a8fdcce752da4ba.Value);
            short isVerification = Convert.ToInt16(c6face9a54bbd3ae43c50a12c2b442ed5.Value);
            short isSignature = Convert.ToInt16(c9c92e0f3b47bd31493fe443f6ec79066.Value);


            if (isAddress == 1 || isTelNOs == 1)
            {
                cb025fbf7f6680d65de64465af8712dbb.Visible = true;
                c3026c062ab16892c0e81b19e298102ee.Visible = true;
                c3026c062ab16892c0e81b19e298102ee.Visible = true;
            }
            if (isPhotos == 1)
                c156466a40ae1618fe85b136f6b24807a.Visible = true;
                if (isBankDetails == 1) cd14a378d026d10174c9dcdd2e01cee79.Visible = true;
            if (isDemat == 1) c937e33b9c896bc4a77aa88ca8c82b680.Visible = true;

            if (isNominee == 1) cc96b66ac66458e3e5597a425566ef891.Visible = true;
            if (isVerification == 1) c0628263f0e2cd9171e589d91a53687a5.Visible = true;
            if (isSignature == 1) c18bd33a7af516c15222686db581729c9.Visible = true;
                // The logo is read from the stream passed to the constructor only when company
                // details are non-blank, so the stream must then hold readable image data.
                if (!string.IsNullOrWhiteSpace(lcCompany))
                {

                    //image 
                    c301e5114a344cf4883a6dc1a30ff3455.Image = Image.FromStream(ms);
                    c301e5114a344cf4883a6dc1a30ff3455.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                }
                // Company details are '^'-separated and at least eight fields are read; a shorter
                // string throws an index exception here.
                String[] pin1 = lcCompany.Split('^');

                // Fields 0 to 2 are joined with " | ", so "A^B^C^..." gives "A | B | C".
                c2a86617e3490053483faf00cd6f0145c.Text = "" + pin1[0] + " | " + pin1[1] + " | " + pin1[2] + "";
                cf225e4702d149c847503aad4ebcdf5f6.Text = "Email " + pin1[4] + "";
                c012059142701dd3105fefbab39560961.Text = "Tel:" + pin1[3] + "";

                c5c443c5470e2cc74096bbc8d1af9fedc.Text = "" + pin1[5] + " | " + pin1[6] + " | " + pin1[7];
        }

        void ReKYC1_New_PrintProgress(object sender, PrintEventArgs e)
        {
            #region  Mapping
            string aa = System.Convert.ToString(c83e4dc565e0a521161ee6649bd9690dc.Value);
            string[] name = aa.Split('^');
            // Fields 0 to 16 are read below, so a record with fewer than 17 '^'-separated fields
            // leaves every mapped control unchanged.
            if (name.Length >= 17)
            {
                // The stored status is compared with code descriptions, and "Resident" is shown as
                // the description for "IR".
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
                tcClientcode1.Text = System.Convert.ToString(c558f41b87d82d817050fccf77d0162d8.Value);
                txtClientName.Text = name[0];
                
                txtGender.Text = "";
                // A blank gender field leaves the text empty, while any unrecognised value falls
                // through to "O".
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
                    // Nationality code "1" shows the "IR" description, and any other non-blank
                    // code shows the "NRI-NRI" one.
                    if (name[8] == "1")
                        txtClientNationality.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "IR");
                    else
                        txtClientNationality.Text = UtilityFile.GetCodeDescriptionYesNO("ResidentialStatus", "NRI-NRI");

                }
                else txtClientNationality.Text ="";

                // The mother's name joins fields 12 and 13 with a space, which still appears when
                // either part is empty.
                txtMoherName.Text = name[12] + " " + name[13];
                // The father or spouse name joins fields 11 and 14.
                txtFatherSpouseName.Text = name[11] + " " + name[14];

                txtOccupation.Text = name[15];

                txtAnnualIncome.Text = string.IsNullOrWhiteSpace(name[16]) ? "" : String.Format("{0:0}", Convert.ToDouble(name[16]));

            }
            #endregion
        }

    }
}
