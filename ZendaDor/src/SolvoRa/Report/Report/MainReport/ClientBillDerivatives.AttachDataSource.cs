/*
 * Loads an XML file named by the lcFileName parameter into a DataSet and turns its tables into
 * lists of accounts, bill rows and exchange details that drive a grouped DevExpress report.
 * AttachDataSource reads the file and maps tables 0 to 2 through the Fill methods. It copies bill
 * number, date and ledger balance from table 4 onto one row per broker and account. It then sets
 * grouping, page breaks and label bindings, and finally sets the report's DataSource. At print
 * time the two BeforePrint handlers read the current row and the sebiDetail list that
 * AttachDataSource filled, so that method has to run before the report prints.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using static PelriZa.Model;
using TelteZa;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Xml;
namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillDerivatives : ReportBase
    {
        public void AttachDataSource()
        {
            if (lcFileName.Value.ToString().Trim() != string.Empty)
            {
                // A new DataSet is created only when a file name is given, so every table read
                // below comes from that file alone.
                moRpt = new DataSet();
                // The logo is replaced only when image bytes are present, so an empty stream
                // leaves the designer's image in place.
                if (_BankSealImag != null && _BankSealImag.Length > 0)
                {
                    xrCompanyLogo.Image = Image.FromStream(_BankSealImag);
                    xrCompanyLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
                }
                var vDownloadPath = Convert.ToString(lcFileName.Value);

                // The download path and file name are joined with no separator added, so the path
                // has to end with one; the ".xml" extension is always appended.
                string file = LdMobileBOService.bllBase.getDownloadPath() + "" + vDownloadPath + ".xml";

                var CustomeParameters = CustomeParameter.Value.ToString().Split(',');
                // DTD processing is prohibited and there is no resolver, so a file that declares a
                // DTD raises an exception instead of being read.
                using (var vXmlReader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    var vr = moRpt.ReadXml(vXmlReader);
                }
            } // End if

            // Tables are used by position: 0 accounts, 1 bill rows, 2 exchange details. With fewer
            // than three tables the lists keep whatever values they already held.
            if (moRpt.Tables.Count >= 3)
            {
                accounts = FillAccounts(moRpt.Tables[0]);
                lstgridDisplay = FillClientBill(moRpt.Tables[1], true);
                sebiDetail = FillExchangemaster(moRpt.Tables[2]);
            }// end if

            // When sebiDetail is empty, FirstOrDefault gives null and the label is cleared.
            if (!string.IsNullOrWhiteSpace(sebiDetail.FirstOrDefault()?.CCINNUMBER))
                xrLabel26.Text = "CCIN NO: " + sebiDetail.FirstOrDefault()?.CCINNUMBER;
            else
                xrLabel26.Text = string.Empty;

            // Every row's Recordtype is set to empty here, so the filter near the end of the
            // method keeps all bill rows.
            lstgridDisplay.ForEach(x =>
               x.Recordtype = ""
            );
            
            Parameters["TYPE"].Value = "INTERIM";
            Parameters["AccountNo"].Value = "IN0300154123456711";
                Parameters["MBAccountName"].Value = "Client devloper";
            Parameters["_CurrentBillStatement"].Value = "you are more than welcome"+TamilMainPoliceStation;




            // Takes the first bill row for each distinct broker code, account code and trimmed
            // account name. Only these rows receive the bill number, date and ledger balance from
            // table 4.
            var abc = lstgridDisplay.GroupBy(x => new
            {
                BrokerCode =
            x.BROKERCODE, Accountcode = x.ACCCODE, ACCNAME = x.ACCNAME?.Trim()
            }).Select(x => x.First()).ToList();

            // Table 4 is optional; without it the bill details on the grouped rows stay as
            // FillClientBill left them.
            if (moRpt.Tables.Count > 4)
            foreach (var item in abc)
            {
                // Matches on settlement number. If several rows in table 4 share a settlement, the
                // last one read sets the values.
                foreach (DataRow dr in moRpt.Tables[4].AsEnumerable().Where(x => Convert.ToInt64(x["NSETTLEMENT"]) == item.NSETTLEMENT))
                {
                    if (Convert.ToInt64(dr["NSETTLEMENT"]) == item.NSETTLEMENT)
                    {
                        item.CBillnumber = dr["CBillnumber"].ToString();
                        item.CBillDate = Convert.ToDateTime(dr["CBillDate"]);
                        item.NLedgerBalance = Convert.ToDouble(dr["NLedgerBalance"]);
                    }
                }

            }



            // In INTERIM mode the group header repeats on every page and a page break follows each
            // group except the last.
            if (tcPageSkip.Value.ToString() == "INTERIM")
            {
                GroupHeader1.RepeatEveryPage = true;
                xrGroup.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExceptLastEntry;
            }
            else
            {
                // Otherwise the header repeats only when there is a single broker and account
                // group; for example, with two groups it prints once per group.
                if (abc.Count > 1)
                    GroupHeader1.RepeatEveryPage = false;
                else
                    GroupHeader1.RepeatEveryPage = true;

                xrGroup.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }

            // Groups detail rows by broker code, which is why GroupHeader_BeforePrint and
            // xrLabel2_BeforePrint see one broker per group.
            GroupField group = new GroupField("BROKERCODE");
            GroupHeader1.GroupFields.Add(group);
            xrCRate.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "CRATE") });
            xrLabel22.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.CBillnumber") });
            xrLabel24.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.CBillDate") });
            xrBrokerCode.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "BROKERCODE") });
            xrTotalTransaction.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.CTransactionType") });
            xrquantity.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.QUANTITY") });
            xrLabel3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.NETRATE") });
            xrTotalAmount.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.NETRATE") });
            xrSrn.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "ClientBill.RecId") });

            DrvTrans = lstgridDisplay.Where(x => string.IsNullOrEmpty(x.Recordtype)).ToList();
            // If no rows remain, the report keeps its previous DataSource.
            if (DrvTrans.Count > 0)
                DataSource = DrvTrans;
        }


        /// <summary>
        /// Accounts table to model
        /// </summary>
        /// <param name="vDataTable">Table is accounts</param>
        /// <returns></returns>
        public List<getClientlisttable> FillAccounts(System.Data.DataTable vDataTable)
        {
            // Returns null when the table is null.
            List<getClientlisttable> vGetAccounts = null;
            try
            {
                if (vDataTable != null)
                {
                    vGetAccounts = (from DataRow dr in vDataTable.Rows
                                    select new getClientlisttable()
                                    {
                                        // Convert.ToString gives an empty string for DBNull, and a
                                        // missing column makes the DataRow indexer throw.
                                        ACCCODE = Convert.ToString(dr["ACCCODE"]),
                                        ACCNAME = Convert.ToString(dr["ACCNAME"]),
                                        ACCNO = Convert.ToString(dr["ACCNO"]),
                                        ADDR1 = Convert.ToString(dr["ADDR1"]),
                                        ADDR2 = Convert.ToString(dr["ADDR2"]),
                                        ADDR3 = Convert.ToString(dr["ADDR3"]),
                                        BROKERCODE = Convert.ToString(dr["BROKERCODE"]),
                                        CITY = Convert.ToString(dr["CITY"]),
                                        EMAIL = Convert.ToString(dr["EMAIL"]),
                                        FAX = Convert.ToString(dr["FAX"]),
                                        FIRMNAME = dr["FIRMNAME"].ToString().ToUpper(),
                                        MOBILE = Convert.ToString(dr["MOBILE"]),
                                        PAN = Convert.ToString(dr["PAN"]),
                                        TEL = Convert.ToString(dr["TEL1"]),
                                        VALUTATYPE = Convert.ToString(dr["VALUTATYPE"]),
                                        ValutaDesc = Convert.ToString(dr["ValutaDesc"])
                                    }).ToList();
                }
            }//End Try
            finally
            {

            }
            return vGetAccounts;
        }

        /// <summary>
        /// Client bill table to model
        /// </summary>
        /// <param name="vDataTable">Tabel is client bill</param>
        /// <param name="HideChargesSymbol">default false</param>
        /// <returns></returns>
        public List<GetClientBill> FillClientBill(DataTable vDataTable, bool HideChargesSymbol = false)
        {
            // vclBillDate and _CleanLedger are declared here; only the account, name, broker and
            // settlement fields are mapped below.
            List<GetClientBill> vGetClientBill = null;
            DateTime? vclBillDate = null;
            double? _CleanLedger = 0;
            try
            {
                // The account, broker and settlement that the bill groups and matches on are
                // mapped from each bill row.
                vGetClientBill = (from DataRow dr in vDataTable.Rows
                                  select new GetClientBill()
                                  {
                                      // Convert.ToInt64 on a DBNull or non-numeric NSETTLEMENT
                                      // throws, so every bill row needs a numeric settlement.
                                      ACCCODE = Convert.ToString(dr["ACCCODE"]),
                                      ACCNAME = Convert.ToString(dr["ACCNAME"]),
                                      BROKERCODE = Convert.ToString(dr["BROKERCODE"]),
                                      NSETTLEMENT = Convert.ToInt64(dr["NSETTLEMENT"]),
                                  }).ToList();
            }
            finally
            {

            }
            return vGetClientBill;
        }

        /// <summary>
        /// SebiRegArn table to model
        /// </summary>
        /// <param name="vDataTable">Tabel is sebiregarn</param>
        /// <returns></returns>
        public List<GetSebiRegJurisdiction> FillExchangemaster(DataTable vDataTable)
        {
            // Each row gives only a segment and a CCIN number. xrLabel2_BeforePrint matches the
            // segment against a broker code prefix.
            List<GetSebiRegJurisdiction> vSebiRegJurisdiction = null;
            try
            {
                vSebiRegJurisdiction = (from DataRow dr in vDataTable.Rows
                                        select new GetSebiRegJurisdiction()
                                        {
                                            Segment = Convert.ToString(dr["Segment"]),
                                            CCINNUMBER = Convert.ToString(dr["CCINNUMBER"])
                                        }).ToList();
            }
            finally
            {

            }
            return vSebiRegJurisdiction;
        }

        /// <summary>
        /// Returns the text of the column named by vCallingFromColumn, which may be NCHARGE,
        /// NLEVYCHARGE or CRATE. The result is empty when CRATE starts with "*", when the row is
        /// null, when the name is not one of those three, or when any exception occurs. For
        /// example, CRATE "*0.05" returns "" even when asked for NCHARGE.
        /// </summary>
        public string HideChargesStartWithStar(DataRow vDataRow, string vCallingFromColumn)
        {
            string vReturnChargesValue = string.Empty;
            try
            {
                if (vDataRow != null)
                {
                    var vChargesValue = Convert.ToString(vDataRow["CRATE"]);
                    if (!vChargesValue.StartsWith("*"))
                    {
                        switch (vCallingFromColumn)
                        {
                            case "NCHARGE":
                                vReturnChargesValue = Convert.ToString(vDataRow["NCHARGE"]);
                                break;
                            case "NLEVYCHARGE":
                                vReturnChargesValue = Convert.ToString(vDataRow["NLEVYCHARGE"]);
                                break;
                            case "CRATE":
                                vReturnChargesValue = Convert.ToString(vDataRow["CRATE"]);
                                break;
                        }// End Switch
                    }
                }
            }// End Try
            catch (Exception) { }

            return vReturnChargesValue;
        }
        /// <summary>
        /// These running totals are built up by GroupHeader_BeforePrint and set back to zero
        /// whenever its composed key string changes.
        /// </summary>
        double vTotalNETRate = 0;
        double vTotalCharge = 0;
        double vTotalCLRGCharge = 0;


        /// <summary>
        /// Holds the key string from the previous GroupHeader_BeforePrint call, so a change can be
        /// detected.
        /// </summary>
        string lastValue = null;
        private void GroupHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string result = "Client to Client Transfer in {0} Segment with broker code {1} against {2} dated.";
            var updateValue = string.Format(result, GetCurrentColumnValue("BROKERCODE"), GetCurrentColumnValue("ACCCODE"), GetCurrentColumnValue("CCODE"), GetCurrentColumnValue("COT"));
            // A new key string starts fresh totals; a repeated header with the same key keeps
            // adding to the current ones.
            if (updateValue != lastValue)
            {
                lastValue = updateValue;
                vTotalNETRate = vTotalCharge = vTotalCLRGCharge = 0;
            }

            // The comparison is on text, so only an NCHARGE written exactly as "0" counts; "0.00"
            // does not. For example, NCHARGE "0" with NETRATE 120.5 adds 120.5 here and again to
            // vTotalCharge below.
            if (GetCurrentColumnValue("NCHARGE") != null && (GetCurrentColumnValue("NCHARGE").ToString() == "0"))
                vTotalNETRate += Convert.ToDouble(GetCurrentColumnValue("NETRATE"));

            if (GetCurrentColumnValue("NLEVYCHARGE") != null)
            {
                // NCLRGCHARGES is added only when NLEVYCHARGE's text is exactly "0".
                if (GetCurrentColumnValue("NLEVYCHARGE").ToString() == "0")
                    vTotalCLRGCharge += Convert.ToDouble(GetCurrentColumnValue("NCLRGCHARGES"));
            }

            if (GetCurrentColumnValue("NCHARGE") != null && (GetCurrentColumnValue("NCHARGE").ToString() == "0"))
                vTotalCharge += Convert.ToDouble(GetCurrentColumnValue("NETRATE"));

        }

        /// <summary>
        /// Fills the registration labels from sebiDetail for the current broker code.
        /// </summary>
        private void xrLabel2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (GetCurrentColumnValue("BROKERCODE") != null)
            {
                GetSebiRegJurisdiction vSebiRegJurisdiction = new GetSebiRegJurisdiction();

                vSebiRegJurisdiction.Segment = GetCurrentColumnValue("BROKERCODE").ToString();
                // Only the part of the broker code before the first '-' is matched, trimmed: "X1 -
                // 22" looks for segment "X1".
                var vSebiReg = sebiDetail.Where(x => x.Segment == vSebiRegJurisdiction.Segment.Split('-')[0].Trim()).ToList();
                // With no match, both labels keep their existing text.
                if (vSebiReg.Count > 0)
                {
                    xrLabel22.Text = vSebiReg.FirstOrDefault().CSEBIREGNO;
                    // The "Cli. Reg: " prefix is added only when a clearing number is present;
                    // otherwise the label is cleared.
                    if (!string.IsNullOrWhiteSpace(vSebiReg.FirstOrDefault().CLEARINGNO))
                        xrLabel24.Text = "Cli. Reg: " + vSebiReg.FirstOrDefault().CLEARINGNO.Trim();
                    else
                        xrLabel24.Text = string.Empty;
                }
            }
        }
    }
}
