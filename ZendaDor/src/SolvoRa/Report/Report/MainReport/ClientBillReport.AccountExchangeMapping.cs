using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using LdMobileBOService;
using static PelriZa.Model;

namespace SolvoRa.Report.Report.MainReport
{
    public partial class ClientBillReport : ReportBase
    {
        /// <summary>
        /// One account of the bill export; a column the table lacks reads as an empty text.
        /// </summary>
        getClientlisttable CreateAccount(DataRow row, DataTable table)
        {
            Func<string, string> text = col => table.Columns.Contains(col) ? bllBase.String(row[col], true) : "";
            return new getClientlisttable
            {
                ACCCODE = text("ACCCODE"),
                ACCNAME = text("ACCNAME"),
                ACCNO = text("ACCNO"),
                ADDR1 = text("ADDR1"),
                ADDR2 = text("ADDR2"),
                ADDR3 = text("ADDR3"),
                BROKERCODE = text("BROKERCODE"),
                CITY = text("CITY"),
                EMAIL = text("EMAIL"),
                FAX = text("FAX"),
                FIRMNAME = text("FIRMNAME").ToUpper(),
                MOBILE = text("MOBILE"),
                PAN = text("PAN"),
                TEL = text("TEL1"),
                VALUTATYPE = text("VALUTATYPE"),
                ValutaDesc = text("ValutaDesc")
            };
        }

        /// <summary>
        /// One exchange registration of the bill export; a column the table lacks reads as an
        /// empty text, or 0 for the account type code.
        /// </summary>
        GetSebiRegJurisdiction CreateExchangeMaster(DataRow row, DataTable table)
        {
            Func<string, string> text = col => table.Columns.Contains(col) ? bllBase.String(row[col], true) : "";
            return new GetSebiRegJurisdiction
            {
                CCINNUMBER = text("CCINNUMBER"),
                CLEARINGNO = text("CLEARINGNO"),
                CEXCHCODE = text("CEXCHCODE"),
                CSEBIREGNO = text("CSEBIREGNO"),
                JURIDICATION = text("JURIDICATION"),
                Segment = text("Segment"),
                NADDACCTYPCD = table.Columns.Contains("NADDACCTYPCD") ? bllBase.Int32(row["NADDACCTYPCD"]) : 0
            };
        }

        /// <summary>
        /// Gives a bill line the broker code, DP id (account number) and client id of the client's
        /// account; a line whose client has no account keeps them empty.
        /// </summary>
        void ApplyRegistrationDetails(GetClientBill bill, List<getClientlisttable> accounts)
        {
            var account = accounts == null ? null : accounts.FirstOrDefault(a => a.ACCCODE == bill.CCLIENTCODE);
            if (account == null)
                return;
            bill.FieldBrokerName = account.BROKERCODE;
            bill.FieldDPID = account.ACCNO;
            bill.FieldClientId = account.ACCCODE;
        }

        /// <summary>
        /// The bills held by the report whose credit or debit date falls in the range.
        /// </summary>
        IList<GetClientBill> GetClientBill(DateTime fromDate, DateTime toDate)
        {
            Func<DateTime?, bool> inRange = d => d.HasValue && d.Value >= fromDate && d.Value <= toDate;
            return (lstGetClientBill ?? new List<GetClientBill>())
                .Where(b => inRange(b.DCREDITDATE) || inRange(b.DDREDITDATE))
                .ToList();
        }

        /// <summary>
        /// Reads the element as XML data: its child elements become the rows and their elements
        /// the columns of the table returned (an empty table when there are none).
        /// </summary>
        DataTable XMLParsing(XElement element)
        {
            DataSet set = new DataSet();
            using (var reader = element.CreateReader())
                set.ReadXml(reader);
            return set.Tables.Count > 0 ? set.Tables[0] : new DataTable();
        }
    }
}
