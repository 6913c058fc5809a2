/*
 * Loads a client bill export from an XML file into a DataSet, turns its tables into lists of
 * accounts, bill rows and exchange details, and sets up the report's labels, grouping, page
 * breaks, bindings and data source from them. AttachDataSource drives the flow: the XML is read
 * only when a file name is set, tables 0 to 2 go through FillAccounts, FillClientBill and
 * FillExchangemaster, and table 4, when present, copies settlement details onto the bill rows. The
 * DataSet and the bill list are held in class members shared by these steps. While printing,
 * GetCurrentColumnInfo keeps running ledger totals that restart whenever the broker, address and
 * settlement key changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing;
using LdMobileBOService;
using Newtonsoft.Json;
using static PelriZa.Model;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillReport : ReportBase
    {
	   /// <summary>
	   /// Any exception is caught and written to a log file, so the report can be left partly set
	   /// up: settings made before the failure stay, and DataSource is not assigned by this call.
	   /// </summary>
	   public void AttachDataSource()
       {
            try{

            // Splitting on commas keeps empty entries, so positions stay fixed; for example "a,,b"
            // gives three entries with an empty second one. The bank MICR label reads position 20,
            // which needs at least 21 entries.
            string[] _ArrayLocations = bseManualText.Split(new string[] { Constants.Generic.Comma }, StringSplitOptions.None);

            if(_ArrayLocations.Length > 20)
                lblbankmicr.Text = !string.IsNullOrWhiteSpace(_ArrayLocations[20]) ? _ArrayLocations[20] : "";
               
            // A blank file name skips the XML load, so moRpt keeps whatever it already held and
            // the table-count checks below run against that.
            if (lcFileName.Value.ToString().Trim() != string.Empty)
            {
                moRpt = new DataSet();
                if (imgBytearray != null && imgBytearray.Length > 0)
                {
                    xrCompanyLogo.Image = Image.FromStream(imgBytearray);
                    xrCompanyLogo.Sizing = ImageSizeMode.StretchImage;
                }

                string calcFileName = lcFileName.Value.ToString();
                string _FilePath = bllBase.getDownloadPath() + Constants.Generic.BackSlash + calcFileName + Constants.Generic.Extension_xml;
                string[] pstrLettertop = (CustomeParameter.Value).ToString().Split(',');

                // ReadXml builds the tables from the file, and their order in the file fixes which
                // index the code below treats as accounts, bills, exchange and settlement data.
                moRpt.ReadXml(_FilePath);
            }

            var lstRegDetails = default(List<getClientlisttable>);

            // With fewer than three tables, the account list stays null and the bill and exchange
            // lists keep their earlier values.
            if (moRpt.Tables.Count >= 3)
            {
                lstRegDetails = FillAccounts(moRpt.Tables[0]);
                lstGetClientBill = FillClientBill(moRpt.Tables[1], true);
                _LstExchangeDetails = FillExchangemaster(moRpt.Tables[2]);
            }

            // FirstOrDefault runs twice here; an empty or missing exchange list gives an empty
            // reference number.
            if (_LstExchangeDetails != null && _LstExchangeDetails.Any() && !string.IsNullOrWhiteSpace(_LstExchangeDetails.FirstOrDefault().CCINNUMBER.ToString()))
            {
                    lblCMRefNo.Text = Constants.Generic.CCINNUMBEREncrypt + _LstExchangeDetails.FirstOrDefault().CCINNUMBER.ToString();
            }
            else
                lblCMRefNo.Text = string.Empty;
             

            // Each bill row takes registration details from the account list, which is null when
            // the tables were not loaded.
            lstGetClientBill.ForEach(vItem => ApplyRegistrationDetails(vItem, lstRegDetails));

            Parameters["RegistrationAddress1"].Value = "(A Division of Sample Securities Pvt)";
            Parameters["RegistrationAddress2"].Value = "Sample City";
            Parameters["RegistrationAddress3"].Value = "Sample State." + Constants.Generic.Supportemailaddress;
            Parameters["RegistrationAddress4"].Value = Constants.Generic.RegistrationAddress4 + imgVersion;

            // Groups by broker name, DPID and client id. The groups map to empty objects, and the
            // list is used only for its count, the number of distinct clients, to decide header
            // repetition below.
            var _dataSource = lstGetClientBill
                .GroupBy(gpItem => new
                {
                    gpFieldBrokerName = gpItem.FieldBrokerName,
                    gpFieldDPID = gpItem.FieldDPID,
                    gpFieldclientid = gpItem.FieldClientId
                    
                })
                .Select(vGroupItem => new GetClientBill()
                {
                })
                .ToList();

            if (moRpt.Tables.Count > 4)
            foreach (var item in lstGetClientBill)
            {
                // Table index 4 is read only when the export holds at least five tables; with
                // three or four the settlement details are left as they are.
                var _rows = moRpt.Tables[4].AsEnumerable()
                .Where(row => Convert.ToInt64(row[Constants.Params.NSETTLEMENT]) == item.NSETTLEMENT);

                // When several settlement rows share an NSETTLEMENT, each one overwrites the
                // fields set by the one before, so the last matching row wins.
                foreach (var _dr in _rows)
                {
                    if (Convert.ToInt64(_dr[Constants.Params.NSETTLEMENT]) == item.NSETTLEMENT)
                    {
                        item.CBillnumber = _dr[Constants.Params.CBillnumber].ToString();
                        item.CBillDate = Convert.ToDateTime(_dr[Constants.Params.CBillDate]);
                        item.NLedgerBalance = Convert.ToDouble(_dr[Constants.Params.NLEDGERBALANCE]);
                    }
                }
            }

            // Account-wise page skip repeats the second group header on every page and breaks
            // after the page header except on the last entry. Otherwise there are no forced
            // breaks, and the header repeats on every page only when there is a single client
            // group.
            if (tcPageSkip.Value.ToString() == Constants.Generic.Account)
            {
                GroupHeader2.RepeatEveryPage = true;
                PageHeader.PageBreak = PageBreak.AfterBandExceptLastEntry;
            }
            else
            {
                if (_dataSource.Count > 1)
                    GroupHeader2.RepeatEveryPage = false;
                else
                    GroupHeader2.RepeatEveryPage = true;
                PageHeader.PageBreak = PageBreak.None;
            }

            // Group fields and bindings are appended on each call and never replaced, so running
            // this method again on the same report adds them a second time.
            GroupField group1 = new GroupField(Constants.Params.FIELDBROKERNAME);
            GroupHeader1.GroupFields.Add(group1);

            GroupField group2 = new GroupField(Constants.Params.COMPANYADDRESS2);
            GroupHeader2.GroupFields.Add(group2);

            GroupField group3 = new GroupField(Constants.Params.COMPANYADDRESS1);
            GroupHeader2.GroupFields.Add(group3);

            /* For Broker Data Binding */
            XRlblfileldDPID.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.DpId)});

            XRlblfieldBrokerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.ClientName)});

            XRLblClientDpId.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null,Constants.Params.GstStateCode)});

            lblSegment.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null,Constants.Params.FIELDBROKERNAME)});

            xrlblbrokername2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null,Constants.Params.FIELDBROKERNAME)});

            XrLabel42.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.FieldClMargin)});

            XrLabel44.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.FieldClMargin)});

            XrLabel45.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.BillField1)});

            XrLabel46.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.BillField2)});

            XrLabel47.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.BillField3)});

            XrLabel48.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(Constants.Params.TEXT, null, Constants.Params.BillField4)});

            /* For Broker Data Binding */

            xrlbldebit.Text = Constants.Generic.Debit;
            xrlbldebit.WordWrap = false;
            xrlbldebit.Font = new Font(Constants.Params.FONT_NAME, 9);

            xrlblcredit.Text = Constants.Generic.Credit;
            xrlblcredit.WordWrap = false;
            xrlblcredit.Font = new Font(Constants.Params.FONT_NAME, 9);

            XrLabel42.Font = new Font(Constants.Params.FONT_NAME, 9, FontStyle.Bold);

            lblSegment.Font = new Font(Constants.Params.FONT_NAME, 9, FontStyle.Bold);

            // Rows with a zero ledger amount are dropped. If none remain, DataSource is not set
            // and keeps its earlier value.
            var _filteredData = lstGetClientBill.Where(item => item.ClientLedgerAmount != 0).ToList();
            
                if (_filteredData.Count > Constants.IntegerValues.Zero) DataSource = _filteredData;
            }
            catch(Exception ex)   
            {
                // The log name is appended to the download path with no separator, and each
                // failure overwrites the previous log.
                System.IO.File.WriteAllText(bllBase.getDownloadPath() + "logger.txt", ex.Message + Environment.NewLine + ex.StackTrace); 
            }
        } 

        /// <summary>
        /// Maps each row, in order, through CreateExchangeMaster. An empty table gives an empty
        /// list, which leaves the reference number label blank.
        /// </summary>
        public List<GetSebiRegJurisdiction> FillExchangemaster(DataTable vDataTable)
        {

            List<GetSebiRegJurisdiction> lstExchangeMaster = vDataTable.Rows.Cast<DataRow>()
                .Select(vRow => CreateExchangeMaster(vRow, vDataTable))
                .ToList();

            return lstExchangeMaster;
        }

        /// <summary>
        /// Returns the requested column's text only when the row's ClientName does not start with
        /// "*". A null row, a starred name, a column other than the two charge fields or
        /// ClientName, or any error gives an empty string. For example, ClientName "*ABC" with
        /// ChargeField1 gives "", while "ABC" gives that row's ChargeField1 text.
        /// </summary>
        public string HideChargesStartWithStar(DataRow vDataRow, string vCallingFromColumn)
        {
            string vResult = string.Empty;
            try
            {
                if (vDataRow != null)
                {
                    string vChargeName = Convert.ToString(vDataRow[Constants.Params.ClientName]);
                    if (!vChargeName.StartsWith("*"))
                    {
                        if (vCallingFromColumn == Constants.Params.ChargeField1)
                            vResult = Convert.ToString(vDataRow[Constants.Params.ChargeField1]);
                        else if (vCallingFromColumn == Constants.Params.ChargeField2)
                            vResult = Convert.ToString(vDataRow[Constants.Params.ChargeField2]);
                        else if (vCallingFromColumn == Constants.Params.ClientName)
                            vResult = Convert.ToString(vDataRow[Constants.Params.ClientName]);
                    }
                }
            }
            catch (Exception)
            {
            }
            return vResult;
        }

        /// <summary>
        /// Maps each row, in order, through ClientBillFromRow and passes the HideChargesSymbol flag
        /// through unchanged; AttachDataSource calls it with true.
        /// </summary>
        public List<GetClientBill> FillClientBill(DataTable vDataTable, bool HideChargesSymbol = false)
        {
            List<GetClientBill> lstClientBill = null;
            DateTime? vPreviousDate = null;
            double? vRunningBalance = 0;

            lstClientBill = vDataTable.Rows.Cast<DataRow>()
                .Select(vRow => ClientBillFromRow(vRow, vDataTable, HideChargesSymbol))
                .ToList();

            return lstClientBill;
        }

        /// <summary>
        /// A null table gives a null list rather than an empty one, so callers get null back.
        /// </summary>
        public List<getClientlisttable> FillAccounts(DataTable vDataTable)
        {
            List<getClientlisttable> lstAccounts = null;

            if (vDataTable != null)
            {
                lstAccounts = vDataTable.Rows.Cast<DataRow>()
                    .Select(vRow => CreateAccount(vRow, vDataTable))
                    .ToList();
            }

            return lstAccounts;
        }

       /// <summary>
       /// Print-event handler that builds a key from the broker name, both address columns and the
       /// settlement number, and compares it with the key the previous row stored in
       /// refrenceNoString.
       /// </summary>
       private void GetCurrentColumnInfo(object sender, System.Drawing.Printing.PrintEventArgs e)
       {
           string vbillno = string.Format(Constants.Generic.RefrenceString, GetCurrentColumnValue(Constants.Params.FIELDBROKERNAME),
                  GetCurrentColumnValue(Constants.Params.COMPANYADDRESS2), GetCurrentColumnValue(Constants.Params.COMPANYADDRESS1),
                    GetCurrentColumnValue(Constants.Params.NSETTLEMENT));
           // A new key resets both totals to zero, while rows with the same key keep adding. For
           // example, pay-in amounts 100 then 50 under one key give 150, and the next key starts
           // again at 0.
           var _checkAndEntryRunBalance = string.Equals(vbillno, refrenceNoString);
           if (!_checkAndEntryRunBalance)
           {
               refrenceNoString = vbillno;
               runningLedgerAmount = finalLedgerAmount = 0;
           }

           // The pay-in amount counts only when the pay-in flag's text is exactly "0"; a null flag
           // adds nothing.
           if (GetCurrentColumnValue(Constants.Params.EXPORTPAYIN) != null)
           {
               if ((GetCurrentColumnValue(Constants.Params.EXPORTPAYIN)).ToString() == "0")
                   runningLedgerAmount += Convert.ToDouble(GetCurrentColumnValue(Constants.Params.EXPORTPAYINAMOUNT));
           }

           // In the same way, the JV credit amount is added to the final total only when the JV
           // debit flag reads "0"; a null flag adds nothing.
           if (GetCurrentColumnValue(Constants.Params.EXPORTJVDR) != null)
           {
               if ((GetCurrentColumnValue(Constants.Params.EXPORTJVDR)).ToString() == "0")
                   finalLedgerAmount += Convert.ToDouble(GetCurrentColumnValue(Constants.Params.EXPORTJVCRAMOUNT));
           }  
       }
    }
}
