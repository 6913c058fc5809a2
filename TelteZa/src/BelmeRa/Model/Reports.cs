using System;

namespace BelmeRa.Model.Reports
{
    /// <summary>
    /// How a depository report is to be delivered: shown, mailed, signed or printed on a form.
    /// </summary>
    public enum ReportOutputType
    {
        Preview,
        EmailPdfHtml,
        DigitalSignature,
        PrintFormTransaction
    }

    /// <summary>
    /// Search criteria of the depository transaction statement.
    /// </summary>
    public partial class TransactionSC
    {
        public int NFIRMNUMBER { get; set; }
        public bool IsClientList { get; set; }
        public bool ExcludeDigital { get; set; }
        public bool ExcludeEasy { get; set; }
        public bool IncludeDigital { get; set; }
        public bool IncludeEasy { get; set; }
        public bool IsLedgerBalance { get; set; }
        public bool IsPermanentAddress { get; set; }
        public string CBRANCHCODE { get; set; }
        public string CFROMCLIENTID { get; set; }
        public string CTOCLIENTID { get; set; }
        public string CFROMCLIENTNAME { get; set; }
        public string CTOCLIENTNAME { get; set; }
        public string UDSClients { get; set; }
        public string CFROMFAMILYCODE { get; set; }
        public string CTOFAMILYCODE { get; set; }
        public string FinancialYear { get; set; }
        public bool AllHolding { get; set; }
        public bool EntireIsin { get; set; }
        public string FromIsin { get; set; }
        public string ToIsin { get; set; }
        public DateTime DFROMDATE { get; set; }
        public DateTime DTODATE { get; set; }
        public ReportOutputType REPORTOUTPUTTYPE { get; set; }
        public bool ALPHA { get; set; }
        public bool CODE { get; set; }
        public bool NONE { get; set; }
        public string CFORMNAME { get; set; }
    }

    /// <summary>
    /// Search criteria of the depository financial statement.
    /// </summary>
    public partial class FinancialSC
    {
        public int NFIRMNUMBER { get; set; }
        public bool ExcludeDigital { get; set; }
        public bool IncludeDigital { get; set; }
        public string CBRANCHCODE { get; set; }
        public string CFROMCLIENTID { get; set; }
        public string CTOCLIENTID { get; set; }
        public string CFROMCLIENTNAME { get; set; }
        public string CTOCLIENTNAME { get; set; }
        public string UDSClients { get; set; }
        public string CFROMFAMILYCODE { get; set; }
        public string CTOFAMILYCODE { get; set; }
        public string FinancialYear { get; set; }
        public DateTime DFROMDATE { get; set; }
        public DateTime DTODATE { get; set; }
        public ReportOutputType REPORTOUTPUTTYPE { get; set; }
        public string CSpecialNote { get; set; }
        public bool ALPHA { get; set; }
        public bool CODE { get; set; }
        public bool NONE { get; set; }
    }

    /// <summary>
    /// Search criteria of the depository holding statement.
    /// </summary>
    public partial class HoldingSC
    {
        /// <summary>Name of the file that lists the signed statements; a blank name gets a dated one.</summary>
        public string cDigitalSchedularFileName { get; set; }
    }

    /// <summary>
    /// One line of the transaction statement, with the client's delivery details.
    /// </summary>
    public partial class ReportTranSC
    {
        public int NFIRMNUMBER { get; set; }
        public string CFINANCIALYEAR { get; set; }
        public string CCLIENTBOID { get; set; }
        public string CCLIENTNAME { get; set; }
        public string CITPANNUMBERORIGINAL { get; set; }
        public string CFILENAME { get; set; }
        public string CEMAILADDRESSCC { get; set; }
        public string CEMAILADDRESSBCC { get; set; }
        public string CEMAILADDRESSORIGINAL { get; set; }
        public string CBRANCHCODE { get; set; }
    }

    /// <summary>
    /// One line of the financial statement, with the client's delivery details.
    /// </summary>
    public partial class ReportFinancialSC
    {
        public int NFIRMNUMBER { get; set; }
        public string CFINANCIALYEAR { get; set; }
        public string CDEPOSITORYIDFORMS { get; set; }
        public string CCLIENTBOID { get; set; }
        public string CCLIENTNAME { get; set; }
        public string CITPANNUMBER { get; set; }
        public string CFILENAME { get; set; }
        public string CEMAILADDRESS { get; set; }
        public string CEMAILADDRESSCC { get; set; }
        public string CEMAILADDRESSBCC { get; set; }
        public string CBRANCHCODE { get; set; }
    }

    /// <summary>
    /// One holding of the holding statement, with the client's delivery details.
    /// </summary>
    public partial class ReportHoldingSC
    {
        public int NFIRMNUMBER { get; set; }
        public string CFINANCIALYEAR { get; set; }
        public string CCLIENTBOID { get; set; }
        public string CCLIENTNAME { get; set; }
        public decimal NQUANTITY { get; set; }
        public string CITPANNUMBERORIGINAL { get; set; }
        public string CEMAILADDRESSCC { get; set; }
        public string CEMAILADDRESSBCC { get; set; }
        public string CEMAILADDRESSORIGINAL { get; set; }
        public string CBRANCHCODE { get; set; }
    }
}
