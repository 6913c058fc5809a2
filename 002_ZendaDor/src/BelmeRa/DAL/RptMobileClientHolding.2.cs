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

        private float? totalCellDesignWidth;

        public override void CreateDocument(bool buildPagesInBackground)

        {

            try

            {

 

                // "as" yields null instead of throwing when Parameter1 holds another type.
                c857b0913bfe1c4df78f837a4b2a379d5 = Parameters["Parameter1"].Value as HoldingSC;

                c77b6c355800da59218f9aa3b2f19f01b = this;




                // A list that is already assigned is kept. DataSource is read only when none was
                // set, and "as" leaves the field null if DataSource is not a
                // List<ReportHoldingSC>.
                if (c038c6ffa6e7158e10d2a8f7d73b1f18f == null)

                {

                    c038c6ffa6e7158e10d2a8f7d73b1f18f = DataSource as List<ReportHoldingSC>;                    

                }



 

                c49830d6ceb97651e16950412926bc2a2.Image = Image.FromStream(_rptLogo);                

                // The stream feeds the image here and again for the cover page, so it stays open
                // and is disposed only after printing ends. Disposing it earlier would make the
                // second Image.FromStream fail.
                this.AfterPrint += (s, e) => { _rptLogo.Dispose(); };

                cb243d3103b5c06ade7cf92e2777a14c1.BeforePrint += (s, e) =>

                {

                    if (c038c6ffa6e7158e10d2a8f7d73b1f18f != null && c038c6ffa6e7158e10d2a8f7d73b1f18f.Count > 0)

                    {

                        // The total is recomputed on every print of the cell from the held list,
                        // which per-client PDF output narrows to that client's rows.
                        decimal totalCount = c038c6ffa6e7158e10d2a8f7d73b1f18f.Sum(c => c.NQUANTITY);

                        // A whole total prints without a separator or decimals, while a fractional
                        // one uses "N". For example, 1500 prints "1500", and 1500.25 prints
                        // "1,500.25" in an en-US culture.
                        if (totalCount % 1 == 0)                        

                            (s as XRTableCell).Text = totalCount.ToString("");                        

                        else

                            (s as XRTableCell).Text = totalCount.ToString("N");





                    }

                };



                // This handler runs each time the cell is placed on a page. A whole-number total
                // sets the cell 20 units narrower than its designed width.
                bool attachWidthHandler = totalCellDesignWidth == null;
                if (attachWidthHandler)
                    totalCellDesignWidth = cb243d3103b5c06ade7cf92e2777a14c1.WidthF;
                if (attachWidthHandler)
                cb243d3103b5c06ade7cf92e2777a14c1.PrintOnPage += (s, e) =>

                {

                    if (c038c6ffa6e7158e10d2a8f7d73b1f18f != null && c038c6ffa6e7158e10d2a8f7d73b1f18f.Count > 0)

                    {

                        decimal totalCount = c038c6ffa6e7158e10d2a8f7d73b1f18f.Sum(c => c.NQUANTITY);

                        if (totalCount % 1 == 0)

                        {


                            (s as XRTableCell).WidthF = totalCellDesignWidth.Value - 20;

                        }


                    }

                };





                if (Convert.ToString(Parameters["pCoverPageNeed"].Value) == "True")

                {                 

                    c49830d6ceb97651e16950412926bc2a2.Image = Image.FromStream(_rptLogo);

                }

                else

                {

                    cd4bce6e98944f449af64f09d0d84404b.Value = string.Empty;

                    ca75daeb4b54c98718dd82914c436e1d0.Value = string.Empty;

                    cf6ad4d8c7b95a26ff72f275b3be488f6.Value = string.Empty;

                    c619a2bd513ed8c1cae4c7f89a12167a1.Value = string.Empty;

                    c1a90b33bf0b9f179fc00b478874997cd.Value = string.Empty;

                    c767086a6211b2b14fc106aa4b2e6b195.Value = string.Empty;

                    cd97e7946dcc0ab7c95c6a5006b385e34.Value = string.Empty;

                    cd2f790cff83601f718c127a2091a2831.Value = string.Empty;

                    c15412e16b790c23a1b488ce01a56a0f2.Value = string.Empty;

                    cab48c3c3f962789413ba11272def1643.Visible = false;

                    c49830d6ceb97651e16950412926bc2a2.ImageUrl = null;

                    // Only a positive cellTopMargin changes the height. Zero or a negative value
                    // leaves the designed height in place.
                    if (Convert.ToInt32(Parameters["cellTopMargin"].Value) > 0)

                        cd401e447fe4d4df547e7d979e0df152a.HeightF = Convert.ToInt32(Parameters["cellTopMargin"].Value);



                }

                if (Convert.ToBoolean(Parameters["showInstruction"].Value) == false)

                {

                    c4054db39a15dbd05f63d85c4a46acb1e.Text = string.Empty;

                    c6bf5f2031339d1969349fde82a7c4851.Visible = false;

                    c4c476a48f268ecf266b9db2334e32e4d.Text = string.Empty;

                    c76210e693b70ddd3a16e3604eb4c2b97.Visible = false;

                }

                if (Convert.ToInt32(Parameters["Parameter6"].Value) == 1)

                {

 

                    // The "0,0" format adds group separators. For example, 1234567 shows as
                    // "1,234,567".
                    c10319d8945c3bc7f228c1d7c20b2f072.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "NQUANTITY", "{0:0,0}") });

                }

                if (Parameters["Parameter7"].Value.ToString() == "True")

                {

                    cac075032e87c715f088a22397d669dd6.Visible = false;

                    cdb71dd151c37d9f8d2f6285e61a67852.Visible = false;



                }

                if (Parameters["Parameter8"].Value.ToString() == "True")

                {

                    c12391be8fdc3e6eb4914ba86fbd88b80.Visible = false;

                    c6eb6875da770318bfcceb4c4b444b9db.Visible = false;



                }



                    // Grouping is rebuilt after the visibility switches. CreateGroupFileds turns
                    // its six controls back on regardless of the earlier settings.
                    CreateGroupFileds(Convert.ToInt32(Parameters["Parameter9"].Value));





                // Parameter0 picks the output. EXCEL, PDF and DIGITAL write or sign files. READER
                // builds pages synchronously.
                if (Parameters["Parameter0"].Value.ToString() == "EXCEL")

                {





                    // The folder and file name come from two parameter values. For example, "C:\r"
                    // and "abc" give "C:\r\bookdownload\abc.XLS".
                    string filename = string.Format(@"{0}\bookdownload\{1}.XLS", c58afeed431f8b304c36759c93934c802.Value, c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                    ExportToXls(filename);

                }

                else if (Parameters["Parameter0"].Value.ToString() == "PDF")

                {


                    // When pbIndividualPDF is false, all clients go into one combined PDF.
                    // Otherwise one PDF is written per client.
                    if (Convert.ToBoolean(Parameters["pbIndividualPDF"].Value) == false)

                    {



                        string filename = string.Format(@"{0}\bookdownload\{1}.pdf", c58afeed431f8b304c36759c93934c802.Value, c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                        ExportToPdf(filename);



                    }

                    else

                    {


                        this.c0ca851478accc260fc2787608f8b487e = DataSource as List<ReportHoldingSC>;
                        string reportlocation = Convert.ToString(Parameters["pDepository"].Value);

                        string sIndicator = Convert.ToString(c5cdda62cd1c14d3fc0c9d618c6613c5e.Value);

                        // Sorting comes before GroupBy, so First() keeps the lowest-ordered row
                        // for each CCLIENTNAME. The result holds exactly one row per distinct
                        // name, in that order.
                        List<ReportHoldingSC> clientNameList = c0ca851478accc260fc2787608f8b487e.OrderBy<ReportHoldingSC, int>(cd2855108d0d8ccdd8bcda08234970778).GroupBy(X => X.CCLIENTNAME).Select(grp => grp.First()).ToList();











                        foreach (ReportHoldingSC client in clientNameList)

                        {



                            List<ReportHoldingSC> holdByclient;



                            // Rows are then selected by the BOID of the kept row, not by name.
                            // Each file therefore holds only the holdings sharing that one
                            // CCLIENTBOID.
                            holdByclient = c0ca851478accc260fc2787608f8b487e.Where(x => x.CCLIENTBOID == client.CCLIENTBOID).ToList();


                            if (holdByclient != null && holdByclient.Count > 0)

                            {

                                // DataSource is swapped per client so that each ExportToPdf
                                // renders only that client's rows.
                                DataSource = holdByclient;
                                c038c6ffa6e7158e10d2a8f7d73b1f18f = holdByclient;

                                // Each client's file is named after its BOID inside the
                                // pDepository folder. For example, folder "D:\out" and BOID "120"
                                // give "D:\out\120.pdf".
                                string datasorcename = string.Format(@"{0}\{1}.pdf", reportlocation, client.CCLIENTBOID);

                                ExportToPdf(datasorcename);



                                bool isgenerated = WriteFileForDigital(datasorcename, sIndicator, reportlocation + ".pdf", null);

                                // Pages are cleared after each export so the next client's
                                // document does not carry over the previous client's pages.
                                this.Pages.Clear();

                            }


                        }


                    }



                }



                else if (Parameters["Parameter0"].Value.ToString() == "DIGITAL")

                {

                    ReportClientHolding();

                }



                else if (Parameters["Parameter0"].Value.ToString() == "READER")

                {

                    base.CreateDocument(false);

                }




                // This is a separate if rather than an else-if. Only RETURNASBYTE honours the
                // caller's buildPagesInBackground flag.
                if (Parameters["Parameter0"].Value.ToString() == "RETURNASBYTE")

                {

                    base.CreateDocument(buildPagesInBackground);

                }

            }

            catch (CustomException cex)

            {

                // Only CustomException is rewrapped here. Any other exception propagates
                // unchanged.
                throw new CustomException(cex);

            }

           
        }







        /// <summary>
        /// Sets the report's group fields from nIndex in outer-to-inner order. CWAREHOUSECATEGORY
        /// is always the innermost level.
        /// </summary>
        private void CreateGroupFileds(int nIndex)

        {

            ce7c612d56127f1a2a5f0d20352cbcb43.Visible = true;

            cf2e8fdab8b007f0a9f2efc56145a0f8d.Visible = true;

            cf1a6852fb762ada188522793baf85111.Visible = true;

            ca330377bd6e9cfb848da71e04465b42d.Visible = true;

            c0d82391c064b514ae493793990d69f06.Visible = true;

            cab0ae1fd6827e6122e9a044c5a0e0668.Visible = true;

            // When Parameter7 converts to 0, the two group captions are blanked and the four group
            // controls are widened to 750.
            if (Convert.ToInt32(Parameters["Parameter7"].Value) == 0)

            {

                ce7c612d56127f1a2a5f0d20352cbcb43.Text = "";

                cf2e8fdab8b007f0a9f2efc56145a0f8d.Text = "";

                ca9d17dc4301006a993caabf3d87e2aef.WidthF = 750F;

                c0e8b1ff3b1ef3ea4808a0669595dd065.WidthF = 750F;

                c0d78f1841b0f3d056c0418086013f2a8.WidthF = 750F;

                c11732c6886ab7cb1b7772639583a7bb3.WidthF = 750F;

            }

            // Every case clears GroupFields before adding, so repeated calls never stack
            // groupings.
            switch (nIndex)

            {

                // Cases 0 to 7 each choose an outer combination of GROUPFIELD, PNAME and
                // CAGMCATEGORY.
                case 0:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindWarehouseCat0 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat0);

                    break;

                case 1:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindAgmCat1 = new GroupField("CAGMCATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindAgmCat1);



                    GroupField bindWarehouseCat1 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat1);

                    break;

                case 2:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindPNAME2 = new GroupField("PNAME");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindPNAME2);



                    GroupField bindWarehouseCat2 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat2);



                    break;

                case 3:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindPNAME3 = new GroupField("PNAME");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindPNAME3);



                    GroupField bindAgmCat3 = new GroupField("CAGMCATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindAgmCat3);



                    GroupField bindWarehouseCat3 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat3);

                    break;

                case 4:


                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindGroup4 = new GroupField("GROUPFIELD");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindGroup4);



                    GroupField bindWarehouseCat4 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat4);

                    break;

                case 5:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindGroup5 = new GroupField("GROUPFIELD");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindGroup5);

                    GroupField bindAgmCat5 = new GroupField("CAGMCATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindAgmCat5);

                    GroupField bindWarehouseCat5 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat5);

                    break;

                case 6:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindGroup6 = new GroupField("GROUPFIELD");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindGroup6);

                    GroupField bindPNAME6 = new GroupField("PNAME");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindPNAME6);





                    GroupField bindWarehouseCat6 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat6);

                    break;

                case 7:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindGroup7 = new GroupField("GROUPFIELD");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindGroup7);

                    GroupField bindPNAME7 = new GroupField("PNAME");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindPNAME7);

                    GroupField bindAgmCat7 = new GroupField("CAGMCATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindAgmCat7);





                    GroupField bindWarehouseCat7 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat7);

                    break;

                // Any nIndex outside 0 to 7 falls back to grouping by warehouse category alone.
                default:

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Clear();

                    GroupField bindWarehouseCat9 = new GroupField("CWAREHOUSECATEGORY");

                    cd68187761a5b4f789ddcc351c83a14b2.GroupFields.Add(bindWarehouseCat9);



                    break;



            }

        }

    }



}
