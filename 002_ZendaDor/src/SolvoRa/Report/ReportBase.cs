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

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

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
        private void InitializeComponent()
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

    }
}
