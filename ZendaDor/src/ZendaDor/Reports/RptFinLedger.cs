/*
 * Prepares a ledger report for printing and computes its running totals while it prints.
 * AttachDatasource sets control visibility from the report type and from report parameters. It
 * fills the header and footer texts from the first History and SharedData rows, using fixed
 * fallback texts when these are blank. It can narrow the client, details and stock tables to a
 * client code list and rebuild the DataSet with its two relations, then binds the detail and stock
 * subreports to those relations and sets the band layout. During printing, binding handlers store
 * carried balances in lnDrBalance and lnCrBalance, the detail handler adds printed amounts into
 * lnDrAmount and lnCrAmount, and the group footers print the totals and reset them.
 * GroupClient_BeforePrint clears the balances for each client.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using DrariTecDAL;

namespace ZendaDor.Reports
{
    public partial class RptFinLedger : ReportBase
    {
        /// <summary>
        /// Assigns DataSource and the subreport relations, so it has to run before the report
        /// builds its pages; it can also replace moRpt with a filtered copy.
        /// </summary>
        public void AttachDatasource()
        {
            // This only ever makes the PAN control visible and never hides it, so for other report
            // types it keeps its designer setting.
            if (lcIsTrialBalance == Convert.ToString(EnummobiDetailType.TrialBalance))
                ctxtCompanyPAN.Visible = true;

            if (lcIsTrialBalance != null && lcIsTrialBalance == Convert.ToString(EnummobiDetailType.TrialBalance))
            {
                ctxtFooterLine6.Visible = ctxtFooterLine7.Visible = ctxtFooterLine8.Visible = ctxtFooterLine9.Visible = ctxtFooterLine10.Visible = ctxtFooterLine11.Visible = ctxtFooterLine12.Visible =
                ctxtFooterLine13.Visible = ctxtFooterLine14.Visible = ctxtFooterLine15.Visible =
                    xrLabel18.Visible = false;
            }

            SetReportCaption();

            //Footer Line 1
            if (ctoFootLine1Pic != null && ctoFootLine1Pic.Length > 0)
            {
                // Image.FromStream needs the stream to stay open for as long as the image is used,
                // so ctoFootLine1Pic must not be disposed while the report renders.
                cpictureFootLine1.Image = Image.FromStream(ctoFootLine1Pic);
                cpictureFootLine1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;

            }

            //Header Line,Card No Ledger Print
            //---------------------------------------
            if (Convert.ToDouble(Parameters["Parameter1"].Value) == 1)
            {
                // Binding both page-info controls to CHeaderBand makes their page numbers count
                // within each instance of that band rather than across the whole document; any
                // value of Parameter1 other than 1 restores document-wide numbering.
                xrPageInfo7.RunningBand = CHeaderBand;
                xrPageInfo4.RunningBand = CHeaderBand;
            }
            else
            {
                xrPageInfo4.RunningBand = null;
                xrPageInfo7.RunningBand = null;
            }

            // When Parameter28 is false these four controls are hidden, and this applies even
            // though xrPageInfo7 may have been given a running band just above.
            bool blnHideSubReport = Convert.ToBoolean(Parameters["Parameter28"].Value);
            if (blnHideSubReport == false)
            {
                xrLabel50.Visible = false;
                xrPageInfo7.Visible = false;
                xrLabel41.Visible = false;
                xrLabel43.Visible = false;
            }

            // The company PAN is read from the first history row only when history has rows.
            if (moRpt.Tables[EnumReportTable.History] != null && moRpt.Tables[EnumReportTable.History].Rows.Count > 0)
                lcCompanayPANNo = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.CompanyPanNo].ToString().Trim();
            //Compliance Officer Informaion
            if (moRpt.Tables[EnumReportTable.SharedData] != null && moRpt.Tables[EnumReportTable.SharedData].Rows.Count > 0)
            {
                // Each compliance value comes from the first SharedData row only; if that table is
                // missing or empty, the fields keep whatever they held before, and
                // GetCompoundOfficer_PrintOnPage prints that.
                lcComplianceOfficer = moRpt.Tables[EnumReportTable.SharedData].Rows[0][EnumSharedDataFields.ComplianceOfficerName].ToString().Trim();
                lcComplianceEmailId = moRpt.Tables[EnumReportTable.SharedData].Rows[0][EnumSharedDataFields.ComplianceOfficerEmail].ToString().Trim();
                lcComplianceContact = moRpt.Tables[EnumReportTable.SharedData].Rows[0][EnumSharedDataFields.ComplianceOfficerPhone].ToString().Trim();
            }

            if (moRpt.Tables[EnumReportTable.History] != null && moRpt.Tables[EnumReportTable.History].Rows.Count > 0)
            {
                // Header and footer texts come only from the first History row, so every client in
                // the report shares them.
                lcHeader1 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.HeaderLine1].ToString().Trim();
                lcHeader2 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.HeaderLine2].ToString().Trim();
                lcHeader3 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.HeaderLine3].ToString().Trim();

                lcLastLine1 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.LastLine1].ToString().Trim();
                lcLastLine2 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.LastLine2].ToString().Trim();
                lcLastLine3 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.LastLine3].ToString().Trim();
                lcLastLine4 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.LastLine4].ToString().Trim();
                lcLastLine5 = moRpt.Tables[EnumReportTable.History].Rows[0][EnumHistoryFields.LastLine5].ToString().Trim();
            }
            else
                lcHeader1 = lcHeader2 = lcHeader3 = lcLastLine1 = String.Empty;
            // When History is empty, only the three headers and lcLastLine1 are cleared;
            // lcLastLine2 to 5 keep their earlier values, but the footer logic below then uses
            // fallbacks for all five lines.
            if (lcHeader1.Trim() != String.Empty)
            {
                // Each header label falls back to the same fixed undertaking text when its history
                // value is blank or whitespace.
                xrLabel56.Text = lcHeader1;
            }
            else
            {
                xrLabel56.Text = "UNDERTAKING: WE UNDERTAKE THAT WE NEITHER SUPPORT / ENCOURAGE / INDULGE ANY KIND OF ILLEGAL EARNINGS BRIBE, EXTORTION, TERRORIZATION, BARGAINING AMONG OTHERS. WE ARE PROUDFULLY PAYING OUR TAXES AND GOVERNMENT DUES. ACCORDING TO ORGANIZATION ETHICS, WE DO NOT REQUEST / ACCEPT ANY POSSIBLE SERVICE, BENEFIT THROUGH CORPORATE EMPLOYMENT. ALPHA - MIN'S NOT APPLICABLE FOR INDIVISUAL PERSON ARE URGE TO MAKE CONNECTION WITH OUR INTERNAL AUDIT DEARTMENT, IF ANY CASE IS FOUND YOU WILL BE LIABLE ACCORDING TO OTRS / GOM INSTRUCTIONS (PAID AMOUNT -  RETURN + FINE = TOTAL PAYMENT - OTRS / GOM INSTRUCTIONS)";
            }

            if (lcHeader2.Trim() != String.Empty)
            {
                xrLabel57.Text = lcHeader2;
            }
            else
            {
                xrLabel57.Text = "UNDERTAKING: WE UNDERTAKE THAT WE NEITHER SUPPORT / ENCOURAGE / INDULGE ANY KIND OF ILLEGAL EARNINGS BRIBE, EXTORTION, TERRORIZATION, BARGAINING AMONG OTHERS. WE ARE PROUDFULLY PAYING OUR TAXES AND GOVERNMENT DUES. ACCORDING TO ORGANIZATION ETHICS, WE DO NOT REQUEST / ACCEPT ANY POSSIBLE SERVICE, BENEFIT THROUGH CORPORATE EMPLOYMENT. ALPHA - MIN'S NOT APPLICABLE FOR INDIVISUAL PERSON ARE URGE TO MAKE CONNECTION WITH OUR INTERNAL AUDIT DEARTMENT, IF ANY CASE IS FOUND YOU WILL BE LIABLE ACCORDING TO OTRS / GOM INSTRUCTIONS (PAID AMOUNT -  RETURN + FINE = TOTAL PAYMENT - OTRS / GOM INSTRUCTIONS)";
            }

            if (lcHeader3.Trim() != String.Empty)
            {
                xrLabel58.Text = lcHeader3;
            }
            else
            {
                xrLabel58.Text = "UNDERTAKING: WE UNDERTAKE THAT WE NEITHER SUPPORT / ENCOURAGE / INDULGE ANY KIND OF ILLEGAL EARNINGS BRIBE, EXTORTION, TERRORIZATION, BARGAINING AMONG OTHERS. WE ARE PROUDFULLY PAYING OUR TAXES AND GOVERNMENT DUES. ACCORDING TO ORGANIZATION ETHICS, WE DO NOT REQUEST / ACCEPT ANY POSSIBLE SERVICE, BENEFIT THROUGH CORPORATE EMPLOYMENT. ALPHA - MIN'S NOT APPLICABLE FOR INDIVISUAL PERSON ARE URGE TO MAKE CONNECTION WITH OUR INTERNAL AUDIT DEARTMENT, IF ANY CASE IS FOUND YOU WILL BE LIABLE ACCORDING TO OTRS / GOM INSTRUCTIONS (PAID AMOUNT -  RETURN + FINE = TOTAL PAYMENT - OTRS / GOM INSTRUCTIONS)";
            }


            if (lcLastLine1.Trim() != String.Empty)
                ctxtFooterLine1.Text = lcLastLine1;
            else
                ctxtFooterLine1.Text = "[Not Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.;Not Received by Customer;Pcs.";

            if (lcLastLine1.Trim() != String.Empty)
                ctxtFooterLine2.Text = lcLastLine2;
            else
                ctxtFooterLine2.Text = "[To be Received/ Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.;To be Received/ Received by Customer;Pcs.";

            if (lcLastLine1.Trim() != String.Empty)
                ctxtFooterLine3.Text = lcLastLine3;
            else
                ctxtFooterLine3.Text = "Parcel Payment Transaction: [Not Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.[To be Received/ Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.;Not Received by Customer;;To be Received/ Received by Customer;Pcs.";

            if (lcLastLine1.Trim() != String.Empty)
                ctxtFooterLine4.Text = lcLastLine4;
            else
                ctxtFooterLine4.Text = "Parcel Payment Transaction: [Not Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.[To be Received/ Received by Customer] = Delivery + Shipping / Tracking No = Amount BDT = Qty Kg/Pic.;;Not Received by Customer;To be Received/ Received by Customer;Pcs.";

            if (lcLastLine1.Trim() != String.Empty)
                ctxtFooterLine5.Text = lcLastLine5;
            else
                ctxtFooterLine5.Text = "";

            // Convert.ToString returns an empty string for a null parameter value, so an unset
            // Parameter32 clears the message.
            ctxtSpecialMessage.Text = Convert.ToString(Parameters["Parameter32"].Value);

            // A pre-booking message is shown only when the client table has that column and a row,
            // and then the first client's text is used for the whole report.
            if (moRpt.Tables[EnumReportTable.Client].Columns.Contains("PreBookingMsg") && moRpt.Tables[EnumReportTable.Client].Rows.Count > 0)
                ctxtFooterLine14.Text = "IMPORTANT: " + moRpt.Tables[EnumReportTable.Client].Rows[0]["PreBookingMsg"].ToString();

            // lcCompanayPANNo keeps its previous value when History has no rows, because it is
            // assigned only inside that check.
            ctxtFooterLine15.Text = "Company PAN No: " + lcCompanayPANNo;

            // Parameter1 is read here as a boolean, where it was read as a number above; a numeric
            // 1 converts to true. The separator is only ever made visible here.
            if (Convert.ToBoolean(Parameters["Parameter1"].Value))
                cpageBreakSepertor.Visible = true;

            //New filter introduced for client code all here
            if (!String.IsNullOrWhiteSpace(lcAAAA))
            {
                // lcAAAA is placed directly into a DataTable.Select expression, so it must already
                // be a list in filter syntax; for example 'C01','C02' gives txtClientCode IN(
                // 'C01','C02').
                DataSet dsFinal = new DataSet();

                DataTable dt = new DataTable();
                // CopyToDataTable throws on an empty row array, which is why a filter with no
                // matches falls back to Clone: same schema, no rows.
                DataRow[] rows = moRpt.Tables[0].Select("txtClientCode IN( " + lcAAAA + ")");
                if (rows.Length > 0)
                    dt = moRpt.Tables[0].Select("txtClientCode IN( " + lcAAAA + ")").CopyToDataTable();
                else
                    dt = moRpt.Tables[0].Clone();

                DataTable dt1 = new DataTable();
                DataRow[] rows1 = moRpt.Tables[1].Select("ClientCode IN( " + lcAAAA + ")");
                if (rows1.Length > 0)
                    dt1 = moRpt.Tables[1].Select("ClientCode IN( " + lcAAAA + ")").CopyToDataTable();
                else
                    dt1 = moRpt.Tables[1].Clone();

                DataTable dt2 = new DataTable();
                DataRow[] rows2 = moRpt.Tables[2].Select("ClientCode IN( " + lcAAAA + ")");
                if (rows2.Length > 0)
                    dt2 = moRpt.Tables[2].Select("ClientCode IN( " + lcAAAA + ")").CopyToDataTable();
                else
                    dt2 = moRpt.Tables[2].Clone();

                // SharedData and History are copied whole, without filtering, since they hold
                // report-wide values rather than per-client rows.
                DataTable dt3 = moRpt.Tables[3].Copy();

                DataTable dt4 = moRpt.Tables[4].Copy();

                dsFinal.Tables.Add(dt);
                dsFinal.Tables.Add(dt1);
                dsFinal.Tables.Add(dt2);
                dsFinal.Tables.Add(dt3);
                dsFinal.Tables.Add(dt4);
                // Naming the tables by position assumes moRpt holds Client, Details, Stock,
                // SharedData and History at indexes 0 to 4; every later lookup by EnumReportTable
                // depends on this order.
                dsFinal.Tables[0].TableName = EnumReportTable.Client;
                dsFinal.Tables[1].TableName = EnumReportTable.Details;
                dsFinal.Tables[2].TableName = EnumReportTable.Stock;
                dsFinal.Tables[3].TableName = EnumReportTable.SharedData;
                dsFinal.Tables[4].TableName = EnumReportTable.History;

                // The new DataSet has no relations, so both are recreated under the exact names
                // the subreport DataMembers use below. Adding them sets up a unique key on the
                // client code and a foreign key on the child codes, so duplicate client codes, or
                // child rows whose code matches no client, make Relations.Add fail.
                DataRelation relDetails = new DataRelation("ClientToDetails", dsFinal.Tables[EnumReportTable.Client].Columns[EnumCommonField.Code],
                    dsFinal.Tables[EnumReportTable.Details].Columns[EnumTransDetailFields.ClientCode]);
                DataRelation relStock = new DataRelation("ClientToStock", dsFinal.Tables[EnumReportTable.Client].Columns[EnumCommonField.Code],
                    dsFinal.Tables[EnumReportTable.Stock].Columns[EnumStockFields.Stock_ClientCode]);
                dsFinal.Relations.Add(relDetails);
                dsFinal.Relations.Add(relStock);

                // From here on moRpt is the filtered set, so calling this method again filters
                // data that is already filtered.
                moRpt = dsFinal;
            }
            DataSource = moRpt;

            // Using a relation name as DataMember makes each subreport list only the rows of the
            // current client; when no filter is applied, moRpt must already contain
            // ClientToDetails and ClientToStock.
            this.detailReport.DataMember = "ClientToDetails";
            this.detailReport.DataSource = this.DataSource;

            this.StockDetail.DataMember = "ClientToStock";
            this.StockDetail.DataSource = this.DataSource;

            //Assign the Blank Line section
            if (lcIsTrialBalance == Convert.ToString(EnummobiDetailType.TrialBalance))
            {
                // In trial balance mode xrLabel14 replaces the blank-line controls.
                xrLabel14.Visible = true;
                ctxtBlankLine.Visible = false;
                xrLabel9.Visible = false;
            }

            //Assing the break 
            if (System.Convert.ToBoolean(clientBreakPage.Value) == false)
            {
                //Re-Assigned the group band 
                if (lcIsTrialBalance == Convert.ToString(EnummobiDetailType.TrialBalance) || lcIsTrialBalance == Convert.ToString(EnummobiDetailType.StockInHand))
                    clientGroupBand.RepeatEveryPage = true;

                // Without a page break per client, both header bands, the client group,
                // GroupFooter1 and pgbFooter are hidden. Both trial balance and stock in hand
                // repeat the group band on every page.
                this.CHeaderBand.Visible = false;
                this.PageHeader.Visible = false;
                this.GroupClient.Visible = false;
                this.GroupFooter1.Visible = false;
                this.pgbFooter.Visible = false;
                this.ReportFooter.PageBreak = PageBreak.AfterBand;
            }
            else
            {
                // With a page break per client, only trial balance repeats the group band; stock
                // in hand does not in this branch.
                this.fltLedgerBrkField.Visible = false;
                this.clientGroupBand.Visible = true;

                //Re-assigned the group band
                if (lcIsTrialBalance == Convert.ToString(EnummobiDetailType.TrialBalance))
                    clientGroupBand.RepeatEveryPage = true;

                this.CHeaderBand.Visible = true;
                this.PageHeader.Visible = true;
                this.PageHeader.PageBreak = PageBreak.None;
                this.ReportFooter.PageBreak = PageBreak.AfterBand;
            }
        }

        /// <summary>
        /// Replaces the company name with the fltVATNo value whenever it is not null, even if that
        /// value is an empty string.
        /// </summary>
        private void RptFinLedger_PrintingSystem(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (fltVATNo.Value != null)
            {
                ctxtCompanyName.Text = fltVATNo.Value.ToString();
            }
        }

        /// <summary>
        /// Trims the contact text at print time; GetCompoundOfficer_PrintOnPage also writes this
        /// label, so which runs last decides the printed text.
        /// </summary>
        private void ctxtComplianceContact_PrintOnPage(object sender, PrintEventArgs e)
        {
            ctxtComplianceContact.Text = ctxtComplianceContact.Text.Trim();
        }

        /// <summary>
        /// Prints the compliance values read in AttachDatasource; a blank value leaves its label
        /// empty.
        /// </summary>
        private void GetCompoundOfficer_PrintOnPage(object sender, PrintEventArgs e)
        {
            string lcOfficer = string.Empty;
            string lcContact = string.Empty;
            string lcEmail = string.Empty;
            if (lcComplianceOfficer != String.Empty)
            {
                lcOfficer = lcComplianceOfficer;

            }
            if (lcComplianceContact != String.Empty)
            {
                lcContact = lcComplianceContact;
            }
            if (lcComplianceEmailId != String.Empty)
            {
                lcEmail = lcComplianceEmailId;
            }
            ctxtComplianceOfficer.Text = lcOfficer;
            ctxtComplianceContact.Text = lcContact;
            ctxtComplianceEmail.Text = lcEmail;
        }

        /// <summary>
        /// Any non-null fltLedgerCode value, even an empty one, produces the "Print for : " form;
        /// only null gives "All".
        /// </summary>
        private void RptFinLedger_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (fltLedgerCode.Value != null)
            {
                xrLabel29.Text = "Print for : " + fltLedgerCode.Value.ToString().Trim();
            }
            else
            {
                xrLabel29.Text = "Print For : All";
            }
        }
        /// <summary>
        /// Makes lnCrBalance non-negative in place, so GroupFooter1_PrintOnPage later adds the
        /// absolute value. For example, -1500 becomes 1500 and prints as "1,500" ({0:n0} rounds to
        /// whole units with culture separators). When the balance is zero the caption is not
        /// touched and keeps its previous text.
        /// </summary>
        private void setBalance(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (lnCrBalance < 0)
                lnCrBalance *= -1;
            if (lnCrBalance != 0)
            {
                xqcaptionDrOrCrBalance.Text = "C/F";
                xqtxtColDrCrBalance.Text = String.Format("{0:n0}", lnCrBalance);
            }
            else
            {
                xqtxtColDrCrBalance.Text = string.Empty;
            }
        }

        /// <summary>
        /// Unlike setBalance, the sign is kept here, so a debit balance of -200 prints as "-200".
        /// </summary>
        private void setBalanceDrCr(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (lnDrBalance != 0)
            {
                xqcaptionDrOrCrBalance.Text = "C/F";
                xqtxtColDrBalance.Text = String.Format("{0:n0}", lnDrBalance);
            }
            else
            {
                xqtxtColDrBalance.Text = string.Empty;
            }
        }

        private void Parameter2_Binding(object sender, BindingEventArgs e)
        {
            lnDrBalance = Convert.ToDouble(e.Value);
        }

        private void Numeric_Quantity_GoJaBalanceUnit_Binding(object sender, BindingEventArgs e)
        {
            lnCrBalance = Convert.ToDouble(e.Value);
        }

        /// <summary>
        /// Adds the amounts as displayed. Double.TryParse yields 0 for blank or unparsable text, so
        /// such rows add nothing, and group separators such as "1,234" are accepted under the
        /// current culture.
        /// </summary>
        private void DetailReport_PrintOnPage(object sender, PrintEventArgs e)
        {
            double lnDrAm = 0, lnCrAm = 0;
            Double.TryParse(xqtxtColDrAmount.Text, out lnDrAm);
            lnDrAmount += lnDrAm;
            Double.TryParse(xqtxtColCrAmount.Text, out lnCrAm);
            lnCrAmount += lnCrAm;

        }

        private void GroupFooter1_PrintOnPage(object sender, PrintEventArgs e)
        {
            // The debit total adds the credit balance: debits 300 and 200 with lnCrBalance 1500
            // print "2,000". Resetting lnDrAmount starts the next group at zero.
            xqtxtColDrAmountTotal.Text = string.Format("{0:n0}", (lnDrAmount + lnCrBalance));
            lnDrAmount = 0;

        }

        private void GroupFooter1_PrintOnPage_1(object sender, PrintEventArgs e)
        {
            // The credit total adds the debit balance, which is the mirror of the debit footer,
            // and then clears lnCrAmount for the next group.
            xqtxtColCrAmountTotal.Text = string.Format("{0:n0}", (lnCrAmount + lnDrBalance));
            lnCrAmount = 0;
        }
        private void GroupClient_BeforePrint(object sender, EventArgs e)
        {
            // Clearing both balances at each client keeps a client whose balance binding does not
            // fire from inheriting the previous client's carried amount.
            lcClientCode = xrLabel24.Text;
            lnCrBalance = lnDrBalance = 0;
        }
    }
}
