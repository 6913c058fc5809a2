using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace SolvoRa.Report
{
    /// <summary>
    /// This base report class can be used as a base class for all reports in the current application.
    /// </summary>
    public class ReportBase : DevExpress.XtraReports.UI.XtraReport
    {

        protected DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        protected DevExpress.XtraReports.UI.DetailBand Detail;
        protected DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        /// <summary>
        /// Set by the caller; nothing in this class assigns it.
        /// </summary>
        PelriZa.Model.modUser currentUser;
        private string physicalApplicationPath;

        public ReportBase()
        {
            // The stylesheet is applied only when the file exists, so a missing file leaves the
            // report unstyled rather than throwing.
            string stylePath = string.Format(@"{0}WebDirectory\Reports\_Reporting.css", AppDomain.CurrentDomain.BaseDirectory);
            if (System.IO.File.Exists(stylePath))
                this.StyleSheetPath = stylePath;
        }

        /// <summary>
        /// Builds the report over the given entities: they become its data source.
        /// </summary>
        public ReportBase(System.Collections.IEnumerable entities)
            : this()
        {
            this.DataSource = entities;
        }

        public PelriZa.Model.modUser CurrentUser
        {
            get
            {
                return currentUser;
            }
            set
            {
                currentUser = value;
            }
        }
        public string PhysicalApplicationPath
        {
            get { return physicalApplicationPath; }
            set { physicalApplicationPath = value; }
        }
        /// <summary>
        /// Designer layout with three empty bands. The constructor shown does not call it.
        /// </summary>
        protected void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Name = "TopMargin";
            // 
            // Detail
            // 
            this.Detail.Name = "Detail";
            // 
            // BottomMargin
            // 
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Report
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.Detail,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Fills the report's own fields; derived reports add theirs after calling this. The base
        /// report has none of its own.
        /// </summary>
        public virtual void LoadReportFields()
        {
        }

        /// <summary>
        /// Cell readers for rows read by position: a null or database null reads as the empty
        /// value of its type, and so does a text that does not parse.
        /// </summary>
        public static string ParseString(object value)
        {
            return Convert.ToString(value);
        }

        public static decimal ParseDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(Convert.ToString(value), out result) ? result : 0m;
        }

        public static double ParseDouble(object value)
        {
            double result;
            return double.TryParse(Convert.ToString(value), out result) ? result : 0d;
        }

        public static int ParseInt(object value)
        {
            return (int)Math.Truncate(ParseDecimal(value));
        }

        public static DateTime ParseDateTime(object value)
        {
            DateTime result;
            if (value is DateTime)
                return (DateTime)value;
            return DateTime.TryParse(Convert.ToString(value), out result) ? result : DateTime.MinValue;
        }

    }
}
