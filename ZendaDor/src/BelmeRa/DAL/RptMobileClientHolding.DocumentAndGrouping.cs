/*
 * Lays out and produces the client holding report, then builds or exports it in the format named
 * by Parameter0. CreateDocument reads the parameters and shows, hides, resizes or rebinds cover,
 * instruction, column and total-quantity controls. CreateGroupFileds then sets the group header's
 * nesting from Parameter9. The total-quantity cell handlers sum the shared currentHoldings list
 * when they run. Per-client PDF output narrows that list to each client's rows in turn, so every
 * file shows that client's own total.
 */
using System;

using System.Collections.Generic;



using System.Drawing;

using System.Drawing.Printing;

using System.Linq;


using System.Web.UI;

using System.Web.UI.HtmlControls;



using System.Data;

using DevExpress.XtraReports.UI;

using DevExpress.XtraReports.Parameters;

using BelmeRa.Model.Reports;

using BelmeRa.Model;

 

namespace BelmeRa.DAL

{
    public partial class RptMobileClientHolding : DevExpress.XtraReports.UI.XtraReport

    {

        /// <summary>
        /// Holds the total cell's designed width, captured on the first CreateDocument call. While
        /// it is null the width handler is not yet attached, so it doubles as the attach-once flag
        /// and keeps the narrowing based on the designed width rather than an already narrowed one.
        /// </summary>
        private float? totalCellDesignWidth;

        public override void CreateDocument(bool buildPagesInBackground)

        {

            try

            {

 

                // The `as` cast leaves holdingCriteria null when Parameter1 holds anything other
                // than a HoldingSC.
                holdingCriteria = Parameters["Parameter1"].Value as HoldingSC;

                currentReport = this;




                // Only an unset list is taken from DataSource, so a list already narrowed to one
                // client is not replaced here.
                if (currentHoldings == null)

                {

                    currentHoldings = DataSource as List<ReportHoldingSC>;                    

                }



 

                // The logo image is read from the _rptLogo stream, which is disposed only once
                // printing finishes. GDI+ needs a source stream to stay open for the life of an
                // image made from it.
                xrPictureBoxLogo.Image = Image.FromStream(_rptLogo);                

                this.AfterPrint += (s, e) => { _rptLogo.Dispose(); };

                xrTableCellTotalQuantity.BeforePrint += (s, e) =>

                {

                    if (currentHoldings != null && currentHoldings.Count > 0)

                    {

                        // The total is recomputed on every print of the cell from the held list,
                        // which per-client PDF output narrows to that client's rows.
                        decimal totalCount = currentHoldings.Sum(c => c.NQUANTITY);

                        // A remainder of zero means a whole number. Such a total uses the general
                        // format with no group separators, so 1500 prints as "1500". A fractional
                        // total uses "N", so 1234.5 prints as "1,234.50" under an en-US culture.
                        if (totalCount % 1 == 0)                        

                            (s as XRTableCell).Text = totalCount.ToString("");                        

                        else

                            (s as XRTableCell).Text = totalCount.ToString("N");





                    }

                };



                // This handler runs each time the cell is placed on a page. A whole-number total
                // sets the cell 20 units narrower than its designed width.
                bool attachWidthHandler = totalCellDesignWidth == null;
                // Designed width 120 gives 100 for a whole total. A fractional total leaves the
                // cell at its current width.
                if (attachWidthHandler)
                    totalCellDesignWidth = xrTableCellTotalQuantity.WidthF;
                if (attachWidthHandler)
                xrTableCellTotalQuantity.PrintOnPage += (s, e) =>

                {

                    if (currentHoldings != null && currentHoldings.Count > 0)

                    {

                        decimal totalCount = currentHoldings.Sum(c => c.NQUANTITY);

                        if (totalCount % 1 == 0)

                        {


                            (s as XRTableCell).WidthF = totalCellDesignWidth.Value - 20;

                        }


                    }

                };





                // Convert.ToString of a boolean true yields "True", and the comparison is
                // case-sensitive.
                if (Convert.ToString(Parameters["pCoverPageNeed"].Value) == "True")

                {                 

                    xrPictureBoxLogo.Image = Image.FromStream(_rptLogo);

                }

                else

                {

                    // Without a cover page, these nine values are cleared, the cover panel is
                    // hidden and the logo URL is dropped.
                    cd4bce6e98944f449af64f09d0d84404b.Value = string.Empty;

                    ca75daeb4b54c98718dd82914c436e1d0.Value = string.Empty;

                    cf6ad4d8c7b95a26ff72f275b3be488f6.Value = string.Empty;

                    c619a2bd513ed8c1cae4c7f89a12167a1.Value = string.Empty;

                    c1a90b33bf0b9f179fc00b478874997cd.Value = string.Empty;

                    c767086a6211b2b14fc106aa4b2e6b195.Value = string.Empty;

                    cd97e7946dcc0ab7c95c6a5006b385e34.Value = string.Empty;

                    cd2f790cff83601f718c127a2091a2831.Value = string.Empty;

                    c15412e16b790c23a1b488ce01a56a0f2.Value = string.Empty;

                    xrPanelCover.Visible = false;

                    xrPictureBoxLogo.ImageUrl = null;

                    // Only a positive cellTopMargin replaces the designed top margin. Zero or a
                    // negative value keeps it.
                    if (Convert.ToInt32(Parameters["cellTopMargin"].Value) > 0)

                        TopMargin.HeightF = Convert.ToInt32(Parameters["cellTopMargin"].Value);



                }

                // When showInstruction is false, both instruction texts are emptied and their
                // titles are hidden.
                if (Convert.ToBoolean(Parameters["showInstruction"].Value) == false)

                {

                    xrLabelInstructionText1.Text = string.Empty;

                    xrLabelInstructionTitle1.Visible = false;

                    xrLabelInstructionText2.Text = string.Empty;

                    xrLabelInstructionTitle2.Visible = false;

                }

                // The "0,0" format adds group separators and pads to at least two digits, so 5
                // shows as "05" and 1234 as "1,234".
                if (Convert.ToInt32(Parameters["Parameter6"].Value) == 1)

                {

 

                    xrTableCellRemark.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "NQUANTITY", "{0:0,0}") });

                }

                // "True" in Parameter7 hides the BOID header and value cells. "True" in Parameter8
                // does the same for the client name column.
                if (Parameters["Parameter7"].Value.ToString() == "True")

                {

                    xrTableCellClientBoidHeader.Visible = false;

                    xrTableCellClientBoid.Visible = false;



                }

                if (Parameters["Parameter8"].Value.ToString() == "True")

                {

                    xrTableCellClientNameHeader.Visible = false;

                    xrTableCellClientName.Visible = false;



                }



                    // Parameter9 selects which fields the group header nests on.
                    CreateGroupFileds(Convert.ToInt32(Parameters["Parameter9"].Value));





                // The file goes to
                // "<c58afeed431f8b304c36759c93934c802>\bookdownload\<c5cdda62cd1c14d3fc0c9d618c6613c5e>.XLS".
                // The PDF branch below builds the same path with ".pdf".
                if (Parameters["Parameter0"].Value.ToString() == "EXCEL")

                {





                    string filename = string.Format(@"{0}\bookdownload\{1}.XLS", c58afeed431f8b304c36759c93934c802.Value, c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                    ExportToXls(filename);

                }

                else if (Parameters["Parameter0"].Value.ToString() == "PDF")

                {


                    // False gives one combined PDF. True gives one PDF per client.
                    if (Convert.ToBoolean(Parameters["pbIndividualPDF"].Value) == false)

                    {



                        string filename = string.Format(@"{0}\bookdownload\{1}.pdf", c58afeed431f8b304c36759c93934c802.Value, c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                        ExportToPdf(filename);



                    }

                    else

                    {


                        // The full list is kept before DataSource is replaced client by client
                        // inside the loop below.
                        this.allHoldings = DataSource as List<ReportHoldingSC>;
                        string reportlocation = Convert.ToString(Parameters["pDepository"].Value);

                        string sIndicator = Convert.ToString(c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                        // Rows are ordered by firmNumberSelector's integer key and grouped by
                        // CCLIENTNAME. The first row of each group is taken, which gives one entry
                        // per distinct name in key order. Each entry's rows are then picked by its
                        // CCLIENTBOID.
                        List<ReportHoldingSC> clientNameList = allHoldings.OrderBy<ReportHoldingSC, int>(firmNumberSelector).GroupBy(X => X.CCLIENTNAME).Select(grp => grp.First()).ToList();











                        foreach (ReportHoldingSC client in clientNameList)

                        {



                            List<ReportHoldingSC> holdByclient;



                            holdByclient = allHoldings.Where(x => x.CCLIENTBOID == client.CCLIENTBOID).ToList();


                            // Where(...).ToList() returns an empty list rather than null, so the
                            // count check is what skips a client without rows.
                            if (holdByclient != null && holdByclient.Count > 0)

                            {

                                // DataSource and currentHoldings are both set so that the detail
                                // rows and the total-quantity handlers see only this client's
                                // holdings.
                                DataSource = holdByclient;
                                currentHoldings = holdByclient;

                                // Each client's file is "<pDepository>\<CCLIENTBOID>.pdf".
                                string datasorcename = string.Format(@"{0}\{1}.pdf", reportlocation, client.CCLIENTBOID);

                                ExportToPdf(datasorcename);



                                // A false return from WriteFileForDigital throws an IOException,
                                // which stops the loop for the remaining clients. The catch below
                                // handles only CustomException, so this exception reaches the
                                // caller unwrapped.
                                if (!WriteFileForDigital(datasorcename, sIndicator, reportlocation + ".pdf", null))
                                    throw new System.IO.IOException("Dispatch line not written to " + sIndicator);

                                // Clearing the built pages lets the next client's export start
                                // from an empty document.
                                this.Pages.Clear();

                            }


                        }


                    }



                }



                else if (Parameters["Parameter0"].Value.ToString() == "DIGITAL")

                {

                    // DIGITAL output is handed to ReportClientHolding.
                    ReportClientHolding();

                }



                else if (Parameters["Parameter0"].Value.ToString() == "READER")

                {

                    // READER always builds pages in the foreground, whatever the caller passed.
                    base.CreateDocument(false);

                }




                // This check is separate from the else-if chain above. Apart from READER, only
                // RETURNASBYTE reaches the base build, and it keeps the caller's background flag.
                if (Parameters["Parameter0"].Value.ToString() == "RETURNASBYTE")

                {

                    base.CreateDocument(buildPagesInBackground);

                }

            }

            catch (CustomException cex)

            {

                // A CustomException is rewrapped in a new one. Any other exception propagates
                // unchanged.
                throw new CustomException(cex);

            }

           
        }







        /// <summary>
        /// Shows all six group captions and sets GroupHeader's fields from nIndex. When Parameter7
        /// converts to 0, the first two captions are emptied and four group labels are widened to
        /// 750. Each case clears GroupFields first, so repeated calls don't stack fields.
        /// </summary>
        private void CreateGroupFileds(int nIndex)

        {

            xrLabelGroupCaption1.Visible = true;

            xrLabelGroupCaption2.Visible = true;

            xrLabelGroupCaption3.Visible = true;

            xrLabelGroupCaption4.Visible = true;

            xrLabelGroupCaption5.Visible = true;

            xrLabelGroupCaption6.Visible = true;

            if (Convert.ToInt32(Parameters["Parameter7"].Value) == 0)

            {

                xrLabelGroupCaption1.Text = "";

                xrLabelGroupCaption2.Text = "";

                xrLabelGroupField.WidthF = 750F;

                xrLabelPName.WidthF = 750F;

                xrLabelAgmCategory.WidthF = 750F;

                xrLabelWarehouseCategory.WidthF = 750F;

            }

            // nIndex works as bit flags over the outermost-to-innermost order GROUPFIELD, PNAME,
            // CAGMCATEGORY, CWAREHOUSECATEGORY. A value of 4 adds GROUPFIELD, 2 adds PNAME and 1
            // adds CAGMCATEGORY, while the warehouse category is always the innermost field. For
            // example, 6 = 4 + 2 gives GROUPFIELD, PNAME, CWAREHOUSECATEGORY.
            switch (nIndex)

            {

                case 0:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindWarehouseCat0 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat0);

                    break;

                case 1:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindAgmCat1 = new GroupField("CAGMCATEGORY");

                    GroupHeader.GroupFields.Add(bindAgmCat1);



                    GroupField bindWarehouseCat1 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat1);

                    break;

                case 2:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindPNAME2 = new GroupField("PNAME");

                    GroupHeader.GroupFields.Add(bindPNAME2);



                    GroupField bindWarehouseCat2 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat2);



                    break;

                case 3:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindPNAME3 = new GroupField("PNAME");

                    GroupHeader.GroupFields.Add(bindPNAME3);



                    GroupField bindAgmCat3 = new GroupField("CAGMCATEGORY");

                    GroupHeader.GroupFields.Add(bindAgmCat3);



                    GroupField bindWarehouseCat3 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat3);

                    break;

                case 4:


                    GroupHeader.GroupFields.Clear();

                    GroupField bindGroup4 = new GroupField("GROUPFIELD");

                    GroupHeader.GroupFields.Add(bindGroup4);



                    GroupField bindWarehouseCat4 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat4);

                    break;

                case 5:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindGroup5 = new GroupField("GROUPFIELD");

                    GroupHeader.GroupFields.Add(bindGroup5);

                    GroupField bindAgmCat5 = new GroupField("CAGMCATEGORY");

                    GroupHeader.GroupFields.Add(bindAgmCat5);

                    GroupField bindWarehouseCat5 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat5);

                    break;

                case 6:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindGroup6 = new GroupField("GROUPFIELD");

                    GroupHeader.GroupFields.Add(bindGroup6);

                    GroupField bindPNAME6 = new GroupField("PNAME");

                    GroupHeader.GroupFields.Add(bindPNAME6);





                    GroupField bindWarehouseCat6 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat6);

                    break;

                case 7:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindGroup7 = new GroupField("GROUPFIELD");

                    GroupHeader.GroupFields.Add(bindGroup7);

                    GroupField bindPNAME7 = new GroupField("PNAME");

                    GroupHeader.GroupFields.Add(bindPNAME7);

                    GroupField bindAgmCat7 = new GroupField("CAGMCATEGORY");

                    GroupHeader.GroupFields.Add(bindAgmCat7);





                    GroupField bindWarehouseCat7 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat7);

                    break;

                // Values outside 0 to 7 group on warehouse category alone, the same as case 0.
                default:

                    GroupHeader.GroupFields.Clear();

                    GroupField bindWarehouseCat9 = new GroupField("CWAREHOUSECATEGORY");

                    GroupHeader.GroupFields.Add(bindWarehouseCat9);



                    break;



            }

        }

    }



}
