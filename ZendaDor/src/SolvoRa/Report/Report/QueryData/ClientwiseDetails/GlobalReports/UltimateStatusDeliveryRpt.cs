/*
 * A DevExpress report whose rows come from a DataTable, which is either passed to a constructor or
 * filled from an XML file when the report asks for its data. Each constructor subscribes the same
 * DataSourceDemanded handler. On each data request that handler loads the logo and reads the XML.
 * On the first request only, it regroups and rebinds the layout for the form type found in the
 * criteria parameter. It then turns every table row into an UltimateStatusReportEntity and uses
 * that list as the data source. While printing, the detail band's handler counts rows and decides
 * row by row whether to start a new page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using static PelriZa.Model;
using SolvoRa.Report.Report.QueryData;
using System.Data;
using System.IO;

namespace SolvoRa.Report.Report.QueryData.ClientwiseDetails.GlobalReports
{
    public partial class UltimateStatusDeliveryRpt : ReportBase
    {
        /// <summary>
        /// Logo image data, drawn into picLogo only when the stream is non-null and has a length
        /// above zero. Image.FromStream needs its stream to stay open for the image's lifetime, so
        /// it is kept in a field and this class never disposes it.
        /// </summary>
        private MemoryStream _stream = null;
        string _beforepage = "";
        /// <summary>
        /// Row counter for the detail band, passed with lineheight and pageheight to CheckPageBreak
        /// to decide page breaks.
        /// </summary>
        int currline = 0;
        int lineheight = 0;
        int pageheight = 0;
        int CurrentLine = 0;
        bool shownewpage = false;
        bool firstrecord = true;
        /// <summary>
        /// Set at the end of every data request. Group fields and bindings are added to the layout
        /// only while it is false, so repeated requests do not stack them.
        /// </summary>
        bool _layoutApplied = false;
        /// <summary>
        /// Starts as an empty table so ReadXml always has a target. The table-taking constructor
        /// replaces it with the caller's table, and XML rows are then read into that table.
        /// </summary>
        DataTable _dt = new DataTable();
        /// <summary>
        /// Filled on each data request from the OutputCriteria parameter. The format choice in the
        /// handler reads its FormType.
        /// </summary>
        UltimateStatusDeliveryCriteria _UltimateStatusDeliveryCriteria = null;
        private string LclientName = string.Empty;
        private string LBranchCode = string.Empty;
        #region "-----hide----"
        /// <summary>
        /// Runs before each detail row prints. A true result from CheckPageBreak sets BeforeBand so
        /// this row starts a new page. The reset to None is needed because the band keeps its
        /// PageBreak value, so without it every later row would also break.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            firstrecord = false;
            currline++; //row count		
            shownewpage = CheckPageBreak(currline, lineheight, pageheight, Report_PreviewClick);
            if (shownewpage)
            {
                Detail.PageBreak = PageBreak.BeforeBand;
            }
            else
            {
                Detail.PageBreak = PageBreak.None;
            }
        }
        #endregion


        /// <summary>
        /// Passes no table, so rows come only from the XML file read in the data handler.
        /// </summary>
        public UltimateStatusDeliveryRpt()
        {
            InitializeComponent();
            BindControls();

            this.DataSourceDemanded += UltimateStatusDelivery_DataSourceDemanded;

        }
        /// <summary>
        /// Stores the user in the base CurrentUser before the header controls are made visible.
        /// </summary>
        public UltimateStatusDeliveryRpt(modUser CurrentUser)
        {
            InitializeComponent();
            this.CurrentUser = CurrentUser;
            BindControls();
            this.DataSourceDemanded += UltimateStatusDelivery_DataSourceDemanded;
        }

        /// <summary>
        /// Takes the row table, logo stream, client name and branch code, which are later copied
        /// into every mapped entity. This constructor does not call BindControls, so its header
        /// controls keep their designer visibility, and it hides six labels.
        /// </summary>
        public UltimateStatusDeliveryRpt(DataTable moRpt, MemoryStream logo, string tcFirmNumber, string tcFinancialYear, bool llRunDate, bool llRunTime, string ClientName, string BranchCode)
        {
            InitializeComponent();
            _stream = logo;
            _dt = moRpt;
            LclientName = ClientName;
            LBranchCode = BranchCode;

            xrLabel21.Visible = false;
            xrLabel18.Visible = false;
            xrLabel16.Visible = false;
            xrLabel20.Visible = false;
            xrLabel22.Visible = false;
            xrLabel23.Visible = false;



            DataSourceDemanded += UltimateStatusDelivery_DataSourceDemanded;
        }

        /// <summary>
        /// Forces four header controls visible. Only the first two constructors call it.
        /// </summary>
        private void BindControls()
        {
            xrLabel2.Visible = true;
            xrPageInfo3.Visible = true;
            xrLabel3.Visible = true;
            xrPageInfo1.Visible = true;
        }

        /// <summary>
        /// Order of work: logo, criteria, XML rows, one-time layout, then mapping. Mapping runs
        /// last so it sees any rows the XML read added to _dt.
        /// </summary>
        private void UltimateStatusDelivery_DataSourceDemanded(object sender, EventArgs e)
        {
            if (_stream != null)
            {
                if (_stream.Length > 0)
                {
                    this.picLogo.Image = Image.FromStream(_stream);
                }
            }

            // The as-cast gives null for a missing or different criteria type. The fallback then
            // supplies a fresh instance, so FormType is its default value.
            _UltimateStatusDeliveryCriteria = OutputCriteria.Value as UltimateStatusDeliveryCriteria ?? new UltimateStatusDeliveryCriteria();
            // Example: a FileName value of Abc gives BaseDirectory + "ReportXmls\Abc.xml". A null
            // FileName converts to an empty string and gives "ReportXmls\.xml". When the file is
            // absent, _dt is used unchanged.
            string Xmlpath = AppDomain.CurrentDomain.BaseDirectory + "ReportXmls" + "\\" + Convert.ToString(this.FileName.Value) + ".xml";
            if (System.IO.File.Exists(Xmlpath))
            {
                System.Data.XmlReadMode toStmt = _dt.ReadXml(Xmlpath);
            }


            // FormType comes from the criteria passed in the OutputCriteria parameter; without
            // one it is the enum's zero value.
            if (!_layoutApplied && (_UltimateStatusDeliveryCriteria.FormType == PelriZa.Model.FormTypeName.RTRS || _UltimateStatusDeliveryCriteria.FormType == PelriZa.Model.FormTypeName.ControlStatement))
            {
                // Grouping by FolioNo gives each folio its own group header.
                GroupField gfXrGroupField = new GroupField("FolioNo");
                // The group field and the bindings below are added only on the first data
                // request, so a later request does not add them again.
                GroupHeader1.GroupFields.Add(gfXrGroupField);
                // Convert.ToBoolean turns a null parameter value into false. When the flag is
                // true, cells 12, 14 and 8 show the TermCode, BrCode and FIBSACCT report
                // parameters. Otherwise cell 8 is bound to the JCode column.
                if (Convert.ToBoolean(base.Parameters["IsDashBoard"].Value))
                {
                    xrTableCell12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding(this.TermCode, "Text", "") });
                    xrTableCell14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding(this.BrCode, "Text", "") });
                    xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding(this.FIBSACCT, "Text", "") });
                }
                else
                {
                    xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "JCode") });
                }
                xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "FolioNo") });
                xrTableCell15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "BenName") });
                xrTableCell16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CertNo") });
                xrTableCell30.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DistFrom") });
            }
            else if (!_layoutApplied && _UltimateStatusDeliveryCriteria.FormType == PelriZa.Model.FormTypeName.ScripWise)
            {
                // Scrip-wise layout: rows are grouped by beneficiary name instead of folio.
                GroupField gfXrGroupField = new GroupField("BenName");
                GroupHeader1.GroupFields.Add(gfXrGroupField);
                // only 1 group used             

                xrLabel15.Visible = false;
                xrTableCell30.Visible = false;
                xrLabel7.Width = 190;
                xrTableCell16.Width = 190;
                xrTableCell1.Weight = 1.1060235521702653;
                xrLabel8.Text = "BENEFICIARY";
                xrLabel7.Text = "FOLIO NO";
                xrTableCell7.Text = "BOID";
                xrTableCell9.Text = "FOLIO NO";
                // The chained assignment hides all four terminal and branch cells in one
                // statement.
                xrTableCell11.Visible = xrTableCell12.Visible = xrTableCell13.Visible = xrTableCell14.Visible = false;

                // These bindings repurpose the folio-layout cells: cell 15 shows FolioNo, 16
                // JCode, 10 BenName and 8 CertNo.
                xrTableCell15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "FolioNo") });
                xrTableCell16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "JCode") });
                xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "BenName") });
                xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CertNo") });

            }

            // Set even when neither branch matched. A report whose first request had another form
            // type therefore keeps its designer layout for all later requests.
            _layoutApplied = true;

            // TermCode is the report parameter's value as a string (empty when null). Client and
            // branch come from the constructor fields, which are empty for the first two
            // constructors.
            List<UltimateStatusReportEntity> loList = FillNetFinalDelivery(_dt, LclientName, Convert.ToString(this.TermCode.Value), LBranchCode);
            this.DataSource = loList;
        }

        #region "E"
        /// <summary>
        /// Builds one entity per table row, in row order, reading each column by name. A column
        /// missing from the table makes the indexer throw. A DBNull value turns into an empty
        /// string through ToString.
        /// </summary>
        public List<UltimateStatusReportEntity> FillNetFinalDelivery(DataTable dt, string ClientName, string TermCode, string BranchCode)
        {
            // A null table leaves this null, so the report's DataSource becomes null. An empty
            // table gives an empty list.
            List<PelriZa.Model.UltimateStatusReportEntity> loList = null;
            if (dt != null)
            {
                // Some properties combine columns. For example, DistFrom 101 and DistTo 200 give
                // DISTINCTIVENO "101 - 200", and FolioNo F12 with CertNo C7 gives CERTFOLIONO
                // "F12:C7". TERMINALCODE joins IPAddress and TermCode with a colon. Many
                // properties get fixed literal text, and the client name, term code, branch code
                // and table name are copied unchanged into every row.
                loList = dt.Rows.Cast<DataRow>().Select(dr => new UltimateStatusReportEntity
                {

                    #region "S"
                    BENEFICIARY = dr["BenName"].ToString(),
                    BENEFICIARYNAME = "Beneficiary Name",
                    BENEFICIARYCODE = "Beneficiary Code",
                    ISIN = dr["ISIN"].ToString(),
                    UNITS = dr["Units"].ToString(),
                    ACCOUNTNO = dr["BenAcCode"].ToString(),
                    
                    


                    JCODE_BOID = dr["JCode"].ToString(),
                    FOLIOCERT_FOLIONO = dr["FolioNo"].ToString(),
                    CERTIFICATENO_CERTNO = dr["CertNo"].ToString(),
                    DISTINCTIVENO = dr["DistFrom"].ToString() + " - " + dr["DistTo"].ToString(),
                    DISTINCTFROM = dr["DistFrom"].ToString(),
                    DISTINCTTO = dr["DistTo"].ToString(),
                    QUANTITY = dr["Quantity"].ToString(),
                    CLIENTID = dr["ClientId"].ToString(),


                    DEBTORCODE = dr["DebtorCode"].ToString(),
                    SCRIPCODE = dr["ScripCode"].ToString(),
                    REMATERIALISATIONDATE = dr["RematDate"].ToString(),
                    TOPREFTRANSDATE = dr["TODPrefTransferDate"].ToString(),
                    REJECTTRANSFERNO = dr["RejectTransferNo"].ToString(),
                    TRANSFERFROM = dr["TransferFrom"].ToString(),
                    TRANSACTIONTYPE = dr["TransactionType"].ToString(),
                    OPERATIONDATETIME = dr["OperationDateTime"].ToString(),
                    ISINCATEGORY = dr["ISINCategory"].ToString(),
                    TRANSFERTO = dr["TransferTo"].ToString(),
                    EXECUTIONLOCATION = dr["ExecutionLocation"].ToString(),
                    TOPPREFTRANSFERDATE = dr["TODPrefTransferDate"].ToString(),
                    SHAREHOLDERSIN = dr["ShareholdersIN-SeqNumber"].ToString(),
                    ACCOUNTINFOCODE = dr["AccountInfoCode"].ToString(),
                    NAMEOFISIN = dr["NameOfISIN"].ToString(),
                    AUTHORIZEDSIGN = dr["AuthorizedSign"].ToString(),
                    NATUREOFTRANSCODE = dr["NatureOfTransCode"].ToString(),
                    HOLDINGIN = dr["HoldingIn"].ToString(),
                    NOMINEEIDDETAILS = dr["NomineeIdDetails"].ToString(),


                    CERTFOLIONO = dr["FolioNo"].ToString() + ":" + dr["CertNo"].ToString(),
                    TERMINALCODEREPORTNAME = dr["BrCode"].ToString(),

                    BRANCHCODEMEMBERCODE = dr["BrCode"].ToString(),
                    BRCODE = dr["BrCode"].ToString(),
                    BCODE = dr["BrCode"].ToString(),
                    TERMINALCODE = dr["IPAddress"].ToString() + ":" + dr["TermCode"].ToString(),
                    COMMISSION = dr["Fees"].ToString(),
                    REJECTREASON = dr["OpState"].ToString(),
                    EMPID = dr["DemRecDate"].ToString(),
                    CHEQUENO = dr["Cheque"].ToString(),
                    CHEQUEDATE = dr["ChequeDate"].ToString(),
                    REMARKS = dr["Remarks"].ToString(),
                    VERSION = dr["Version"].ToString(),
                    CANCELFLAG = dr["CancelFlag"].ToString(),
                    REJECTNO = dr["RejCode"].ToString(),
                    REJPRINTCODE = dr["RejPrintCode"].ToString(),
                    REMATFOLIONO = dr["RematFolioNo"].ToString(),
                    ADDRESSCODE = dr["AddressCode"].ToString(),
                    CAPACITY = dr["Capacity"].ToString(),
                    FATHERNAME = dr["RelativeName"].ToString(),
                    ADD1 = dr["Add1"].ToString(),
                    ADD2 = dr["Add2"].ToString(),
                    ADD3 = dr["Add3"].ToString(),
                    PINCODE = dr["PinCode"].ToString(),
                    AREACODE = dr["AreaCode"].ToString(),
                    CITY = dr["City"].ToString(),
                    STATE = dr["State"].ToString(),
                    COUNTRY = dr["Country"].ToString(),
                    PHONEOFF = dr["PhoneOff"].ToString(),
                    PHONERES = dr["PhoneRes"].ToString(),
                    CELL = dr["Cell"].ToString(),
                    EMAIL = dr["Email"].ToString(),
                    BENINDCERT = dr["BenIndCert"].ToString(),
                    CERTIFICATERECDATE = dr["CertRecDate"].ToString(),
                    STATUS = dr["LastTransType"].ToString(),
                    SPLIT = dr["TransAction"].ToString(),
                    STATUSDATE = dr["LastTransDate"].ToString(),
                    EXPDATE = dr["ExpDate"].ToString(),

                    #endregion

                    FIBSACCT = dr["BenAcCode"].ToString(),
                    NETDELIVERYREPORTNAME = ClientName,
                    QTY = dr["Units"].ToString(),
                    ISINCODENAME = dr["ISIN"].ToString(),
                    TERMINALSUMMARY = TermCode,
                    BRANCHCODEWISENETDELREPORTNAME = "BRANCHCODEWISENETDELREPORTNAME",
                    BCODEWISESUMMARYSTLMNOTNAME = "BCODEWISESUMMARYSTLMNOTNAME",
                    TERMINALSTATUSREPORTNAME = "TERMINALSTATUSREPORTNAME",
                    TERMINALCODESUMMARYDESC = "TERMINALCODESUMMARYDESC",

                    ISINCODEDESC = "ISINCODEDESC",
                    CHAT01REPORTNAME = "ChartoReport",

                    ISINIDENTIFIER = BranchCode,

                    ISSUERSUMMARYREPORT = dt.TableName,
                    ISINCODESUMMARY = "ISINCODESUMMARY",
                    BOIDSIGN = "BOIDSIGN",
                    BOID = "BOID",
                    BENNAME = "Beneficiary Name",
                    TERMINALCODESUMMARY = "TERMINALCODESUMMARY",

                    TERMINALSTATUSNAME = "STATUS",
                    TERMINALCODES = "TERMINALCODES",
                    BRANCHCODEDESCR = "BCODEDESCR",
                    BRANCHCODEBALANCE = "BRANCHCODEBALANCE",
                    NETSTLMNO = "NETSTLMNO",

                    QUALITYSTLMNO = "QUALITYSTLMNO"
                }).ToList();

            }
            // The list is built eagerly by ToList, so the report reads a fixed snapshot. Later
            // changes to the table do not reach it until the next data request maps again.
            return loList;
        }

        #endregion
    }
}
