/*
 * Declares plain data-holder types nested in a partial Model class, with no logic of their own.
 * modUser carries user, company and session values and holds one ReportSetting through
 * gRptSetting. ReportSetting groups string settings for report tables, page and group headers, the
 * page title and footers. getClientlisttable describes one row of string codes with a numeric
 * record count.
 */
namespace PelriZa
{
    public partial class Model
    {
        /// <summary>
        /// The constructor is empty. The nested classes are independent types, so they can be
        /// created without any Model instance.
        /// </summary>
        public Model()
        {
        }
        /// <summary>
        /// No property is initialised or validated. Strings start as null, bools as false and
        /// Commodity as 0. IsBranchLogin is a string rather than a bool, so callers compare its
        /// text.
        /// </summary>
        public class modUser
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public string DataString { get; set; }
            public string FirmNumber { get; set; }
            public string FinancialYear { get; set; }
            public string BranchID { get; set; }
            public string FilterData { get; set; }
            public string SoftwareType { get; set; }
            public string ComplianceOfficer { get; set; }
            public string ComplianceEmail { get; set; }
            public string CompliancePhone { get; set; }
            public string CompanyName { get; set; }
            public string FromEmailAddress { get; set; }
            public string FromEmailDisplayName { get; set; }
            public string CompanyAddress1 { get; set; }
            public string CompanyAddress2 { get; set; }
            public string CorrAddres1 { get; set; }
            public string CorrAddress2 { get; set; }
            public string Country { get; set; }
            public string CINNumber { get; set; }
            public string PANNumber { get; set; }
            public bool IgnoreDecimal { get; set; }
            public bool OleClass { get; set; }
            public string cLoginComputer { get; set; }
            /// <summary>
            /// Nothing here creates the ReportSetting instance, so gRptSetting stays null until a
            /// caller assigns one. Code reading its members must check for null first.
            /// </summary>
            public ReportSetting gRptSetting { get; set; }
            public int Commodity { get; set; }
            public string IsBranchLogin { get; set; }
            public string lcLicVal { get; set; }
            public bool IsNsdlAuthoriseUser { get; set; }
        }

        /// <summary>
        /// Nothing links ID, Isselected or Mode to the style strings. Every string starts as null,
        /// so a consumer needs its own default for unset values.
        /// </summary>
        public class ReportSetting
        {
            public int ID { get; set; }
            public bool Isselected { get; set; }
            public string TableRowOddBC { get; set; }
            public string TableRowOddFC { get; set; }
            public string TableRowEvenBC { get; set; }
            public string TableRowEvenFC { get; set; }
            public string PageHeaderLableBC { get; set; }
            public string PageHeaderLableFC { get; set; }
            public string PageHeaderDataBC { get; set; }
            public string PageHeaderDataFC { get; set; }
            public string GroupHeaderLableBC { get; set; }
            public string GroupHeaderLableFC { get; set; }
            public string GroupHeaderDataBC { get; set; }
            public string GroupHeaderDataFC { get; set; }
            public string TableHeaderFooterBC { get; set; }
            public string TableHeaderFooterFC { get; set; }
            public string TableHeader2BC { get; set; }
            public string TableHeader2FC { get; set; }
            public string PageTitleFC { get; set; }
            public string ReportFooterFC { get; set; }
            public string ReportFooterBC { get; set; }
            public string Mode { get; set; }
        }
        public partial class getClientlisttable
        {
            /// <summary>
            /// Because the class is partial, other declarations with the same name can add members
            /// to it.
            /// </summary>
            public string OOWNCODE { get; set; }
            public string FIBSACCT { get; set; }
            public string CSEGMENT { get; set; }
            public string BRCODE { get; set; }
            public string CTERMCODE { get; set; }
            public string FIBSTYPE { get; set; }
            public string CODE { get; set; }
            public string FAMILY { get; set; }
            public string SUBCODE { get; set; }
            public string GROUPCODE { get; set; }
            public string SUBFAMILY { get; set; }
            /// <summary>
            /// This is the only non-string member, and it defaults to 0. Being a long, it can hold
            /// counts beyond the int range.
            /// </summary>
            public long TOTALRECORDS { get; set; }
        }
    }
}
