/*
 * Decides whether one cost-price record is flagged as an error and belongs to the client in the
 * report's current row.
 */
using DevExpress.XtraReports.UI;
using PelriZa.Common;
using PelriZa.DAO;
using static PelriZa.Model;
using System;
using static SolvoRa.Report.ReportBase;

namespace ZendaDor.Reports
{
    public partial class ShortLongTermSummRpt : SolvoRa.Report.ReportBase
    {
        private bool ExceptionValidate(PelriZa.Model.CashSegmentCostPriceSC cashSegmentCostPriceSC)
        {
            // Both client codes are trimmed so padding doesn't block a match, and the error flag
            // must equal exactly 1.
            return cashSegmentCostPriceSC.NERRORFLAG == 1d && cashSegmentCostPriceSC.CCLIENTCODE.Trim() == System.Convert.ToString(base.GetCurrentColumnValue(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219))).Trim();
        }
    }
}
