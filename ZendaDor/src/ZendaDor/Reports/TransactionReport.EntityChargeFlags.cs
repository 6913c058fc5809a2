/*
 * Extends the nested TransactionEntity with five auto-implemented double properties that start at
 * 0.0 and carry no validation, so any double value is accepted.
 */
using DevExpress.XtraReports.UI;
using TelteZa;
using System;

namespace ZendaDor.Reports
{
    public partial class TransactionReport : SolvoRa.Report.ReportBase
    {
        public partial class TransactionEntity
        {
            public double INCLUDESERVICETAX { get; set; }

            public double NINCLUDECESS { get; set; }

            public double NINCLUDETURNOVERTAX { get; set; }

            public double NINCLUDESTAMPCHARGES { get; set; }

            public double NINCLUDESTTAMOUNT { get; set; }
        }
    }
}
