/*
 * Turns client bill records for the report's date range into a DataTable, and maps a DataRow back
 * into one client bill record. getClientBillData reads the range from ReportHelper, fetches the
 * records, wraps each in an XML element, and hands the tree to XMLParsing for the table.
 * ClientBillFromRow goes the other way, one row at a time. It tolerates missing columns by falling
 * back to defaults, and recomputes credit and debit amounts when a marker carries a star. The XML
 * element names and the column names the mapper looks up are the same set, so a field added in one
 * place needs adding in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Xml.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Pdf;
using SolvoRa.Report.Report;
using static PelriZa.Model;
using LdMobileBOService;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillReport : ReportBase
    {
        /// <summary>
        /// Builds the report's data table through an XML tree rather than filling DataTable rows
        /// directly, leaving the element-to-column conversion to XMLParsing.
        /// </summary>
        DataTable getClientBillData()
        {
            // The range comes from static fields on ReportHelper read at call time, so they must
            // be set before this runs.
            DateTime fromDate = ReportHelper.fromDate;
            DateTime toDate = ReportHelper.toDate;
            // Each record returned here becomes exactly one GetClientBill element below, in the
            // same order as the list.
            IList<GetClientBill> getClientBill = GetClientBill(fromDate, toDate);
            // Each property becomes a child element of the same name, and a null value such as an
            // empty nullable date or amount becomes an empty element. The element order here
            // matches the assignment order in ClientBillFromRow, which keeps the two lists easy to
            // compare when a field is added or renamed.
            XElement xelement = new XElement("GetClientBills",
                getClientBill.Select(ratevaldata => new XElement("GetClientBill", new XElement("DCREDITDATE", ratevaldata.DCREDITDATE),
                                                                new XElement("DEXPIRYDATE", ratevaldata.DEXPIRYDATE),
                                                                new XElement("DDREDITDATE", ratevaldata.DDREDITDATE),
                                                                new XElement("NSETTLEMENT", ratevaldata.NSETTLEMENT),
                                                                new XElement("NMULTIPLY", ratevaldata.NMULTIPLY),
                                                                new XElement("NSTRIKPRICE", ratevaldata.NSTRIKPRICE),
                                                                new XElement("NCRTRANSNO", ratevaldata.NCRTRANSNO),
                                                                new XElement("NDRTRANSNO", ratevaldata.NDRTRANSNO),
                                                                new XElement("NCRNOTINCL", ratevaldata.NCRNOTINCL),
                                                                new XElement("NDRNOTINCL", ratevaldata.NDRNOTINCL),
                                                                new XElement("NCRBROK", ratevaldata.NCRBROK),
                                                                new XElement("NDRBROK", ratevaldata.NDRBROK),
                                                                new XElement("NCRAMOUNT", ratevaldata.NCRAMOUNT),
                                                                new XElement("NCRQTY", ratevaldata.NCRQTY),
                                                                new XElement("NCRRATE", ratevaldata.NCRRATE),
                                                                new XElement("NDRAMOUNT", ratevaldata.NDRAMOUNT),
                                                                new XElement("NDRQTY", ratevaldata.NDRQTY),
                                                                new XElement("NDRRATE", ratevaldata.NDRRATE),
                                                                new XElement("CEXCH", ratevaldata.CEXCH),
                                                                new XElement("CBOOKTYPE", ratevaldata.CBOOKTYPE),
                                                                new XElement("CCRMARKER", ratevaldata.CCRMARKER),
                                                                new XElement("CSCRIPCODE", ratevaldata.CSCRIPCODE),
                                                                new XElement("CSCRIPNAME", ratevaldata.CSCRIPNAME),
                                                                new XElement("COPTIONTYPE", ratevaldata.COPTIONTYPE),
                                                                new XElement("CBOOKTYPECODE", ratevaldata.CBOOKTYPECODE),
                                                                new XElement("CCLIENTCODE", ratevaldata.CCLIENTCODE),
                                                                new XElement("CCLIENTNAME", ratevaldata.CCLIENTNAME),
                                                                new XElement("CDRMARKER", ratevaldata.CDRMARKER),
                                                                new XElement("CBUYINDICATOR", ratevaldata.CBUYINDICATOR),
                                                                new XElement("CSELLINDICATOR", ratevaldata.CSELLINDICATOR),
                                                                new XElement("NPRODUCTCODE", ratevaldata.NPRODUCTCODE),
                                                                new XElement("NSELLMARKET", ratevaldata.NSELLMARKET),
                                                                new XElement("NBUYMARKET", ratevaldata.NBUYMARKET),
                                                                new XElement("NSELLDELQTY", ratevaldata.NSELLDELQTY),
                                                                new XElement("NBUYDELQTY", ratevaldata.NBUYDELQTY),
                                                                new XElement("PCSCRIPNAME", ratevaldata.PCSCRIPNAME),
                                                                new XElement("NSPECPROLOSS", ratevaldata.NSPECPROLOSS),
                                                                new XElement("Cfamilyname", ratevaldata.Cfamilyname),
                                                                new XElement("Csubfamilyname", ratevaldata.Csubfamilyname),
                                                                new XElement("Cdealername", ratevaldata.Cdealername),
                                                                new XElement("Cteamleadername", ratevaldata.Cteamleadername),
                                                                new XElement("Cintroducername", ratevaldata.Cintroducername),
                                                                new XElement("Crelationshipname", ratevaldata.Crelationshipname),
                                                                new XElement("Cnationalheadcode", ratevaldata.Cnationalheadcode),
                                                                new XElement("Cnationalheadname", ratevaldata.Cnationalheadname),
                                                                new XElement("Cregionalheadcode", ratevaldata.Cregionalheadcode),
                                                                new XElement("Cregionalheadname", ratevaldata.Cregionalheadname),
                                                                new XElement("Cregionalmanagercode", ratevaldata.Cregionalmanagercode),
                                                                new XElement("Cregionalmanagername", ratevaldata.Cregionalmanagername),
                                                                new XElement("Careamanagercode", ratevaldata.Careamanagercode),
                                                                new XElement("Careamanagername", ratevaldata.Careamanagername),
                                                                new XElement("Cbranchmanagercode", ratevaldata.Cbranchmanagercode),
                                                                new XElement("Cbranchmanagername", ratevaldata.Cbranchmanagername),
                                                                new XElement("Cclusterheadcode", ratevaldata.Cclusterheadcode),
                                                                new XElement("Cclusterheadname", ratevaldata.Cclusterheadname),
                                                                new XElement("Cteammanagercode", ratevaldata.Cteammanagercode),
                                                                new XElement("Cteammanagername", ratevaldata.Cteammanagername),
                                                                new XElement("Crocode", ratevaldata.Crocode),
                                                                new XElement("Croname", ratevaldata.Croname),
                                                                new XElement("Czocode", ratevaldata.Czocode),
                                                                new XElement("Czoname", ratevaldata.Czoname),
                                                                new XElement("CBranchName", ratevaldata.CBranchName),
                                                                new XElement("Cfamilycode", ratevaldata.Cfamilycode),
                                                                new XElement("Csubfamily", ratevaldata.Csubfamily),
                                                                new XElement("Cintroducercode", ratevaldata.Cintroducercode),
                                                                new XElement("Crelationshipcode", ratevaldata.Crelationshipcode),
                                                                new XElement("Cdealercode", ratevaldata.Cdealercode),
                                                                new XElement("Cterminalcode", ratevaldata.Cterminalcode),
                                                                new XElement("Cteamleadercode", ratevaldata.Cteamleadercode),
                                                                new XElement("CBRANCHCODE", ratevaldata.CBRANCHCODE),
                                                                new XElement("CMAINBUYEXCHCODE", ratevaldata.CMAINBUYEXCHCODE),
                                                                new XElement("CMAINBUYBOOKTYPECODE", ratevaldata.CMAINBUYBOOKTYPECODE),
                                                                new XElement("NMAINBUYVALLAN", ratevaldata.NMAINBUYVALLAN),
                                                                new XElement("CMAINBUYBOOKTYPE", ratevaldata.CMAINBUYBOOKTYPE),
                                                                new XElement("CMAINSELLEXCHCODE", ratevaldata.CMAINSELLEXCHCODE),
                                                                new XElement("CMAINSELLBOOKTYPECODE", ratevaldata.CMAINSELLBOOKTYPECODE),
                                                                new XElement("NMAINSELLVALLAN", ratevaldata.NMAINSELLVALLAN),
                                                                new XElement("CMAINSELLBOOKTYPE", ratevaldata.CMAINSELLBOOKTYPE),
                            new XElement("NCLIENTBALANCE", ratevaldata.NCLIENTBALANCE),
                                                                new XElement("NCLIENTWITHHOLDANBALANCE", ratevaldata.NCLIENTWITHHOLDANBALANCE))));
            // With an empty record list the root has no GetClientBill children, and the resulting
            // table depends entirely on how XMLParsing handles that case.
            return XMLParsing(xelement);
        }

        /// <summary>
        /// Maps one row of the given table into a new GetClientBill. The table is passed only so
        /// column presence can be checked. hideCharges changes only how the marker-style columns
        /// are read. Any column absent from the table gets a default: null for dates and the
        /// credit/debit amount, quantity and rate fields, 0 for numbers, and an empty string for
        /// text.
        /// </summary>
        GetClientBill ClientBillFromRow(DataRow row, DataTable table, bool hideCharges)
        {
            // Typed nulls give each conditional expression below a nullable branch, so "column
            // missing" yields null instead of failing to pick a common type.
            DateTime? noDate = null;
            double? noValue = null;
            // Every helper below except starred and nonZero checks column presence through this
            // before touching row[col].
            Func<string, bool> has = table.Columns.Contains;
            Func<string, DateTime?> date = col => has(col) ? bllBase.DateTime(row[col]) : noDate;
            Func<string, double> number = col => has(col) ? bllBase.Double(row[col]) : 0d;
            // text goes through bllBase.String and rawText through bllBase.StringWithoutTrim. The
            // two groups of fields below are deliberately split between them.
            Func<string, string> text = col => has(col) ? bllBase.String(row[col], true) : "";
            Func<string, string> rawText = col => has(col) ? bllBase.StringWithoutTrim(row[col], true) : "";
            // When hideCharges is true the value comes from HideChargesStartWithStar instead of
            // the plain string read. This is applied to CCRMARKER, CSCRIPCODE and CDRMARKER.
            Func<string, string> marker = col => has(col) ? (hideCharges ? HideChargesStartWithStar(row, col) : bllBase.String(row[col], true)) : "";
            // Reads the row directly with no presence check, so a table that has an amount,
            // quantity or rate column must also carry the matching marker column.
            Func<string, bool> starred = col => bllBase.String(row[col], true).Contains("*");
            // Maps a stored zero to null and keeps anything else. For example, NCRQTY 0 gives null
            // and NCRQTY 25 gives 25.0, so zero amounts appear blank rather than as 0.
            Func<string, double?> nonZero = col => bllBase.Double(row[col]).Equals(0d) ? noValue : bllBase.Double(row[col]);

            GetClientBill bill = new GetClientBill();
            bill.DCREDITDATE = date("DCREDITDATE");
            bill.DEXPIRYDATE = date("DEXPIRYDATE");
            bill.DDREDITDATE = date("DDREDITDATE");
            // The only field read through bllBase.Int64. A missing column yields 0L rather than
            // null.
            bill.NSETTLEMENT = has("NSETTLEMENT") ? bllBase.Int64(row["NSETTLEMENT"]) : 0L;
            bill.NMULTIPLY = number("NMULTIPLY");
            bill.NSTRIKPRICE = number("NSTRIKPRICE");
            bill.NCRTRANSNO = number("NCRTRANSNO");
            bill.NDRTRANSNO = number("NDRTRANSNO");
            // These two N-prefixed columns are read as text, not numbers, and default to an empty
            // string.
            bill.NCRNOTINCL = text("NCRNOTINCL");
            bill.NDRNOTINCL = text("NDRNOTINCL");
            bill.NCRBROK = number("NCRBROK");
            bill.NDRBROK = number("NDRBROK");

            // If CCRMARKER contains "*", the credit amount is recomputed as rate times quantity
            // from the row. For example, rate 101.5 and qty 10 give 1015. The product is not
            // passed through nonZero, so a zero product stays 0 rather than null. Without a star
            // the stored amount is used, with zero turned into null.
            bill.NCRAMOUNT = has("NCRAMOUNT")
                ? (starred("CCRMARKER") ? bllBase.Double(row["NCRRATE"]) * bllBase.Double(row["NCRQTY"]) : nonZero("NCRAMOUNT"))
                : noValue;
            // A starred credit line keeps only the recomputed amount. Its quantity and rate are
            // cleared to null, so they do not show alongside it.
            bill.NCRQTY = has("NCRQTY") ? (starred("CCRMARKER") ? noValue : nonZero("NCRQTY")) : noValue;
            bill.NCRRATE = has("NCRRATE") ? (starred("CCRMARKER") ? noValue : nonZero("NCRRATE")) : noValue;
            // Mirrors the credit logic for the debit side, keyed on CDRMARKER and the NDR columns.
            bill.NDRAMOUNT = has("NDRAMOUNT")
                ? (starred("CDRMARKER") ? bllBase.Double(row["NDRRATE"]) * bllBase.Double(row["NDRQTY"]) : nonZero("NDRAMOUNT"))
                : noValue;
            bill.NDRQTY = has("NDRQTY") ? (starred("CDRMARKER") ? noValue : nonZero("NDRQTY")) : noValue;
            bill.NDRRATE = has("NDRRATE") ? (starred("CDRMARKER") ? noValue : nonZero("NDRRATE")) : noValue;

            bill.CEXCH = text("CEXCH");
            bill.CBOOKTYPE = text("CBOOKTYPE");
            // The star tests above read the raw row value. Because of that, whatever
            // HideChargesStartWithStar returns here never affects how the amounts were computed.
            bill.CCRMARKER = marker("CCRMARKER");
            bill.CSCRIPCODE = marker("CSCRIPCODE");
            bill.CSCRIPNAME = text("CSCRIPNAME");
            bill.COPTIONTYPE = text("COPTIONTYPE");
            bill.CBOOKTYPECODE = text("CBOOKTYPECODE");
            bill.CCLIENTCODE = text("CCLIENTCODE");
            // Adds a null-coalescing guard on top of the text read, so the client name is never
            // null even if bllBase.String returns null.
            bill.CCLIENTNAME = has("CCLIENTNAME") ? (bllBase.String(row["CCLIENTNAME"], true) ?? "") : "";
            bill.CDRMARKER = marker("CDRMARKER");
            bill.CBUYINDICATOR = text("CBUYINDICATOR");
            bill.CSELLINDICATOR = text("CSELLINDICATOR");
            // Unlike the credit/debit fields, these numeric columns keep zero as 0 and also
            // default to 0 when the column is missing.
            bill.NPRODUCTCODE = number("NPRODUCTCODE");
            bill.NSELLMARKET = number("NSELLMARKET");
            bill.NBUYMARKET = number("NBUYMARKET");
            bill.NSELLDELQTY = number("NSELLDELQTY");
            bill.NBUYDELQTY = number("NBUYDELQTY");
            bill.PCSCRIPNAME = text("PCSCRIPNAME");
            bill.NSPECPROLOSS = number("NSPECPROLOSS");

            // These name and code columns go through bllBase.String and default to an empty string
            // when the column is missing.
            bill.Cfamilyname = text("Cfamilyname");
            bill.Csubfamilyname = text("Csubfamilyname");
            bill.Cdealername = text("Cdealername");
            bill.Cteamleadername = text("Cteamleadername");
            bill.Cintroducername = text("Cintroducername");
            bill.Crelationshipname = text("Crelationshipname");
            bill.Cnationalheadcode = text("Cnationalheadcode");
            bill.Cnationalheadname = text("Cnationalheadname");
            bill.Cregionalheadcode = text("Cregionalheadcode");
            bill.Cregionalheadname = text("Cregionalheadname");
            bill.Cregionalmanagercode = text("Cregionalmanagercode");
            bill.Cregionalmanagername = text("Cregionalmanagername");
            bill.Careamanagercode = text("Careamanagercode");
            bill.Careamanagername = text("Careamanagername");
            bill.Cbranchmanagercode = text("Cbranchmanagercode");
            bill.Cbranchmanagername = text("Cbranchmanagername");
            bill.Cclusterheadcode = text("Cclusterheadcode");
            bill.Cclusterheadname = text("Cclusterheadname");
            bill.Cteammanagercode = text("Cteammanagercode");
            bill.Cteammanagername = text("Cteammanagername");
            bill.Crocode = text("Crocode");
            bill.Croname = text("Croname");
            bill.Czocode = text("Czocode");
            bill.Czoname = text("Czoname");
            bill.CBranchName = text("CBranchName");

            // This group is read with bllBase.StringWithoutTrim instead of bllBase.String, with
            // the same empty-string default for a missing column.
            bill.Cfamilycode = rawText("Cfamilycode");
            bill.Csubfamily = rawText("Csubfamily");
            bill.Cintroducercode = rawText("Cintroducercode");
            bill.Crelationshipcode = rawText("Crelationshipcode");
            bill.Cdealercode = rawText("Cdealercode");
            bill.Cterminalcode = rawText("Cterminalcode");
            bill.Cteamleadercode = rawText("Cteamleadercode");
            bill.CBRANCHCODE = rawText("CBRANCHCODE");
            bill.CMAINBUYEXCHCODE = rawText("CMAINBUYEXCHCODE");
            bill.CMAINBUYBOOKTYPECODE = rawText("CMAINBUYBOOKTYPECODE");
            // The two VALLAN values sit among the raw-text code fields but are read as numbers,
            // defaulting to 0.
            bill.NMAINBUYVALLAN = number("NMAINBUYVALLAN");
            bill.CMAINBUYBOOKTYPE = rawText("CMAINBUYBOOKTYPE");
            bill.CMAINSELLEXCHCODE = rawText("CMAINSELLEXCHCODE");
            bill.CMAINSELLBOOKTYPECODE = rawText("CMAINSELLBOOKTYPECODE");
            bill.NMAINSELLVALLAN = number("NMAINSELLVALLAN");
            bill.CMAINSELLBOOKTYPE = rawText("CMAINSELLBOOKTYPE");
            // Balances default to 0 when the column is absent, so a missing column cannot be told
            // apart from a true zero balance.
            bill.NCLIENTBALANCE = number("NCLIENTBALANCE");
            bill.NCLIENTWITHHOLDANBALANCE = number("NCLIENTWITHHOLDANBALANCE");
            // A fresh instance is built on every call, and the row and table are only read, never
            // modified.
            return bill;
        }
    }
}
