/*
 * Builds a proof-of-document report. The constructor stores a logo stream, '~'-separated company
 * details, depository and DP names, a '~'-separated list of document file names, a base folder, a
 * signature file and a rotation flag, then hooks DataSourceDemanded. When the report asks for
 * data, the handler fills the header from the company details, loads the logo and signature
 * images, and calls AppendImages. AppendImages sorts each listed file into the back-page picture,
 * the signature picture, or captioned pairs that AddNewImageRow appends to xrTable3 through
 * AppendImageCel. Document file names are combined with tcFilepath.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using System.IO;
using System.Linq;
using System.Web;
using Model;
using TelteZa;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Diagnostics;

namespace ZendaDor.Reports
{
    public partial class ReKYC2_ProofDoc : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Logo image stream, read by Image.FromStream when company details are present. GDI+ needs
        /// such a stream kept open while the image is in use, so the caller must not dispose it
        /// before the report is rendered.
        /// </summary>
        private MemoryStream bySign;
        string lcCompanyDetails = "";
        string tcdepositoryID = "";
        string tnUpdatedata = "";
        string tcDpname = "";
        string tcTradingplusdpnameinpdf = "";
        /// <summary>
        /// Decides whether the group header with the depository and client ID rows is shown; it
        /// starts false and the constructor does not change it.
        /// </summary>
        bool tlOnlyPDF = false;
        bool tlRotateImage = false;
        /// <summary>
        /// '~'-separated list of document file names, each optionally led by a type code, that
        /// AppendImages turns into pictures.
        /// </summary>
        string tcFileName = "";
        string tcFilepath = "";
        /// <summary>
        /// Signature image file name under tcFilepath; AppendImages fills it from a 'SIGNATURE
        /// HOLDERS' entry when it was blank.
        /// </summary>
        string tcSignfile = "";
        /// <summary>
        /// RequestParameters is turned off so the report renders without prompting for parameter
        /// values. Inputs are only kept in fields here and used once DataSourceDemanded fires, so
        /// nothing is read from disk in the constructor.
        /// </summary>
        public ReKYC2_ProofDoc(MemoryStream str, string lcCompanydetails, string tcdepositoryID, string tcdpname, string tnUpdatedata, 
            string tcFilename, string tcFilepath, string tcSignfile, bool tlRotateimaage,string tcTradingplusdpnameinpdf)
        {
            InitializeComponent();
            this.RequestParameters = false;
            // The caller also sets the client code and the depository by name.
            foreach (string lcName in new string[] { "cclientcode", "cdepositoryname" })
                this.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = lcName, Visible = false });

            bySign = str;
            lcCompanyDetails = lcCompanydetails;
            this.tcdepositoryID = tcdepositoryID;
            this.tnUpdatedata = tnUpdatedata;
            tcDpname = tcdpname;
            tcFileName = tcFilename;
            this.tcFilepath = tcFilepath;
            this.tcSignfile = tcSignfile;
            tlRotateImage = tlRotateimaage;
            this.tcTradingplusdpnameinpdf = tcTradingplusdpnameinpdf;
            this.DataSourceDemanded += new EventHandler<EventArgs>(ReKYC2_ProofDoc_DataSourceDemanded);
        }

        public void ExportPdf(string FileName)
        {
        }

        private void ReKYC2_ProofDoc_DataSourceDemanded(object sender, EventArgs e)
        {
            try
            {
                // With tlOnlyPDF false, the depository ID is copied into the header label and the
                // group header is shown; otherwise the whole header band is hidden.
                if (!tlOnlyPDF)
                {
                    txtDPID2.Text = tcdepositoryID;
                    this.GroupHeader1.Visible = true;
                }
                else
                {
                    this.GroupHeader1.Visible = false;
                }
                // The logo is loaded only when company details exist, and stretch sizing replaces
                // the designer's zoom so the image fills the 103 by 51 box.
                if (!string.IsNullOrWhiteSpace(lcCompanyDetails))
                {
                    xrPictureBox1.Image = Image.FromStream(bySign);
                    xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
                }
                // A signature file passed to the constructor claims xrPictureBox2 first, which
                // makes AppendImages skip later 'SIGNATURE HOLDERS' entries.
                if (!string.IsNullOrWhiteSpace(tcSignfile))
                {
                    xrPictureBox2.ImageUrl = Path.Combine(tcFilepath, tcSignfile);
                    xrPictureBox2.Sizing = ImageSizeMode.StretchImage;
                }
                // Company details arrive as one '~'-separated string. Empty details leave the
                // address cells unset; other details need at least eight fields (indices 0 to 7),
                // or the lines below throw IndexOutOfRangeException. For
                // example, "Name~Addr1~Addr2~City~Phone~RegOffice~Corr1~Corr2" puts fields 0, 1
                // and 2 on the address line, 5 under Registered Office, 4 under Phone and 6, 7 and
                // 3 under Correspondence Office.
                string[] lcCompanyDetails1 = lcCompanyDetails.Split(new string[] { "~" }, StringSplitOptions.None);
                // The DP name is appended only when it differs from the company name after
                // trimming and tcTradingplusdpnameinpdf is exactly "Y": company "Alpha Ltd" with
                // DP "Beta" gives "Alpha Ltd Trading Plus Beta", while equal names give just
                // "Alpha Ltd".
                if(lcCompanyDetails1[0].Trim() != tcDpname.Trim())
                { 
                    tcCompanyName.Value = lcCompanyDetails1[0] + (tcTradingplusdpnameinpdf == "Y" ? " Trading Plus " + tcDpname : "");
                }
                else
                {
                    tcCompanyName.Value = lcCompanyDetails1[0];
                }
                if (!string.IsNullOrWhiteSpace(lcCompanyDetails))
                {
                xrTableCell1.Text = "ADDRESS: " + lcCompanyDetails1[0] + "  " + lcCompanyDetails1[1] + "  " + lcCompanyDetails1[2];
                xrTableCell7.Text = "Registered Office:" + lcCompanyDetails1[5];
                xrTableCell2.Text = "Phone No: " + lcCompanyDetails1[4];
                xrTableCell5.Text = "Correspondence Office:" + lcCompanyDetails1[6] + "  " + lcCompanyDetails1[7] + "  " + lcCompanyDetails1[3];
                }
                // Document images are appended last, after the header values are set.
                AppendImages(tcFileName);

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message carries the original
                // message and stack trace, so callers cannot catch it by the original exception
                // type.
                throw new Exception(ex.Message + " - " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Appends one row with two equal-weight cells, each holding a centred caption label 367
        /// wide and a picture from AppendImageCel, then resizes the table to fit. A blank file name
        /// still yields a cell with its caption and an empty picture box, which is how a lone final
        /// document is laid out.
        /// </summary>
        public static void AddNewImageRow(String cFileName1, String mDocumentName1, String cFileName2, String mDocumentName2, XRTable oDcoumentTable)
        {
            XRTableRow lNewRow = new XRTableRow();
            lNewRow.Weight = 1;
            lNewRow.CanGrow = true;

            XRTableCell firstCell1 = new XRTableCell();
            XRLabel lb1 = new XRLabel();
            lb1.Text = mDocumentName1;
            lb1.WidthF = 367;
            lb1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            firstCell1.Controls.Add(lb1);
            firstCell1.Controls.Add(AppendImageCel(cFileName1, mDocumentName1));
            firstCell1.Multiline = true;
            firstCell1.Weight = 1;
            firstCell1.HeightF = 200;            
            firstCell1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            firstCell1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            firstCell1.BorderColor = System.Drawing.Color.LightGray;
            firstCell1.CanGrow = true;

            XRTableCell firstCell2 = new XRTableCell();
            XRLabel lb2 = new XRLabel();
            lb2.Text = mDocumentName2;
            lb2.WidthF = 367;
            lb2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            firstCell2.Controls.Add(lb2);
            firstCell2.Controls.Add(AppendImageCel(cFileName2, mDocumentName2));
            firstCell2.Multiline = true;
            firstCell2.Weight = 1;
            firstCell2.HeightF = 200;            
            firstCell2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            firstCell2.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            firstCell2.BorderColor = System.Drawing.Color.LightGray;
            firstCell2.CanGrow = true;
            lNewRow.Cells.AddRange(new XRTableCell[] { firstCell1, firstCell2 });
            oDcoumentTable.Rows.Add(lNewRow);
            oDcoumentTable.AdjustSize();
        }
        /// <summary>
        /// Returns a bare picture box for a blank file name; otherwise a 400 by 220 stretched,
        /// centred picture with 20 of top padding that loads from the given path.
        /// </summary>
        private static XRPictureBox AppendImageCel(string cFileName, string cDoucmentType)
        {
            XRPictureBox imagesb = new XRPictureBox();
            if (!string.IsNullOrWhiteSpace(cFileName))
            {
                imagesb.ImageAlignment = ImageAlignment.MiddleCenter;

                imagesb.SizeF = (System.Drawing.SizeF)(new System.Drawing.Size(400, 220));
                imagesb.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0);
                imagesb.Sizing = ImageSizeMode.StretchImage;
                imagesb.ImageUrl = cFileName;
            }
            return imagesb;
        }
        /// <summary>
        /// Walks the '~'-separated entries in order, skipping blank ones. Back-page entries fill
        /// xrPictureBox3, the first signature entry fills xrPictureBox2 if it is still empty, and
        /// every other entry is queued; each time two are queued they become one table row.
        /// </summary>
        private void AppendImages(string cFileName)
        {
            string[] cDocumentDirectory = cFileName.Split('~');
            if (cDocumentDirectory != null && cDocumentDirectory.Length > 0)
            {
                string mFileName1 = string.Empty;
                string mFileName2 = string.Empty;

                string cDocumentType1 = string.Empty;
                string cDocumentType2 = string.Empty;
                string xx = string.Empty;
                string mDocumentName2 = string.Empty;
                for (int i = 0; i <= cDocumentDirectory.Length - 1; i++)
                {
                    if (string.IsNullOrWhiteSpace(cDocumentDirectory[i]))
                    { }
                    else
                    {
                        // The match ignores case because the entry is upper-cased first. With
                        // tlRotateImage the file is also loaded as a Bitmap, rotated 270 degrees
                        // with an X flip, and assigned as Image alongside ImageUrl.
                        if (cDocumentDirectory[i].ToUpper().Contains("BACK PAGE(OFFICE USE ONLY)"))
                        {
                            xrPictureBox3.ImageUrl = System.IO.Path.Combine(tcFilepath, cDocumentDirectory[i]);
                            if (tlRotateImage)
                            {
                                Bitmap myBitmap = new Bitmap(Path.Combine(tcFilepath, cDocumentDirectory[i]));
                                if (tlRotateImage)
                                {
                                    myBitmap.RotateFlip(RotateFlipType.Rotate270FlipX);
                                }
                                xrPictureBox3.Image = myBitmap;
                            }
                            xrPictureBox3.Sizing = ImageSizeMode.StretchImage;
                        }
                        else if (string.IsNullOrWhiteSpace(xrPictureBox2.ImageUrl) && cDocumentDirectory[i].ToUpper().Contains("SIGNATURE HOLDERS"))
                        {
                            if(cDocumentDirectory[i].IndexOf("~") > 0)
                            { 
                            tcSignfile = cDocumentDirectory[i].Substring(cDocumentDirectory[i].IndexOf("~") + 1);
                            }
                            else
                            {
                            tcSignfile = cDocumentDirectory[i];
                            }
                            xrPictureBox2.ImageUrl = System.IO.Path.Combine(tcFilepath, tcSignfile);
                            xrPictureBox2.Sizing = ImageSizeMode.StretchImage;
                        }
                        else
                        {
                            // Known prefixes set the caption and are stripped to leave the file
                            // name. The checks run in order, so an entry starting with "Dis" that
                            // also contains '-' takes the dash branch. Replace removes every
                            // occurrence, not just the prefix, and unmatched entries keep their
                            // full name with an empty caption. Example: "Pan123.jpg" gives file
                            // "123.jpg" with caption "PAN CARD ", and "Voter-abc.jpg" gives file
                            // "abc.jpg" with caption "Voter CARD ".
                            cDocumentType2 = cDocumentType1 = string.Empty;
                            cDocumentType1 = cDocumentDirectory[i];
                            if (cDocumentType1.StartsWith("Pan"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Pan", "");
                                cDocumentType2 = "PAN CARD ";
                            }
                            else if (cDocumentType1.StartsWith("Add1"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Add1", "");
                                cDocumentType2 = @"ADDRESS PROOF 1";
                            }
                            else if (cDocumentType1.StartsWith("Add3"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Add3", "");
                                cDocumentType2 = @"ADDRESS PROOF 3";
                            }
                            else if (cDocumentType1.StartsWith("Adr"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Adr", "");
                                cDocumentType2 = @"Address Proof";
                            }
                            else if (cDocumentType1.StartsWith("DOB"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("DOB", "");
                                cDocumentType2 = @"AGE PROOF";
                            }
                            else if (cDocumentType1.StartsWith("Photo"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Photo", "");
                                cDocumentType2 = @"PHOTO";
                            }
                            else if (cDocumentType1.Contains("-"))
                            {
                                // Only the text between the first and second '-' is kept as the
                                // file name, so "A-b-c.jpg" becomes "b" with caption "A CARD ".
                                string[] xxx = cDocumentType1.Split('-');
                                cDocumentType1 = xxx[1].Replace("-", "");
                                cDocumentType2 = xxx[0] + " CARD ";
                            }
                            else if (cDocumentType1.StartsWith("Dis"))
                            {
                                cDocumentType1 = cDocumentType1.Replace("Dis", "");
                                cDocumentType2 = @"Distinctive Details of PAN Card";
                            }
                            // An entry that was nothing but a prefix, such as "Photo", strips to
                            // empty and is dropped.
                            if (!string.IsNullOrWhiteSpace(cDocumentType1))
                            {
                                // The first queued entry fills slot one and the next fills slot
                                // two. A full pair is written as a row, and both slots and their
                                // captions are then cleared.
                                if (string.IsNullOrWhiteSpace(mFileName1))
                                {
                                    mFileName1 = Path.Combine(tcFilepath, cDocumentType1);
                                    xx = cDocumentType2;
                                }
                                else
                                {
                                    mFileName2 = Path.Combine(tcFilepath, cDocumentType1);
                                    mDocumentName2 = cDocumentType2;
                                }
                                if (!string.IsNullOrWhiteSpace(mFileName1) && !string.IsNullOrWhiteSpace(mFileName2))
                                {
                                    AddNewImageRow(mFileName1, xx, mFileName2, mDocumentName2, xrTable3);
                                    mDocumentName2 = xx = mFileName2 = mFileName1 = string.Empty;
                                }
                            }
                        }


                    }
                }
                // A leftover single entry is written as a row whose second cell is empty. Example:
                // "Pan1.jpg~Adr2.jpg~Photo3.jpg" gives a PAN CARD / Address Proof row, then a
                // PHOTO row with a blank right cell.
                if (!string.IsNullOrWhiteSpace(mFileName1) || !string.IsNullOrWhiteSpace(mFileName2))
                    AddNewImageRow(mFileName1, xx, mFileName2, mDocumentName2, xrTable3);
            }
        }






    }
}
