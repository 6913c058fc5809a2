using System;
using DevExpress.XtraReports.UI;
using System.Data;

namespace ZendaDor.Reports
{
    public partial class TransactionReport : SolvoRa.Report.ReportBase
    {
        public DateTime DateTimeLS(object vColumnname)
        {
            return (DBNull.Value.Equals(vColumnname) || string.IsNullOrWhiteSpace(System.Convert.ToString(vColumnname)) ? new DateTime(0) : System.Convert.ToDateTime(vColumnname));
        }       
        public int Int32LS(object ColumnValue)
        {
            return (System.Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value ? System.Convert.ToInt32(ColumnValue) : 0);
        }
        public string StringLQ(object vColumnname)
        {
            string szTemp = string.Empty;
            szTemp = Convert.ToString(vColumnname).Trim();
            return szTemp;
        }
        private double DeductAndConvert(DataRow r, DataTable m, string deductCol, string fromCol)
        {
            if (m.Columns.Contains(fromCol) && m.Columns.Contains(deductCol))
                return DoubleLS(r[deductCol]) - DoubleLS(r[fromCol]);
            return 0.0;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (c1142bcb1eba6a58a071e4d80afece50e != null))
            {
                c1142bcb1eba6a58a071e4d80afece50e.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
