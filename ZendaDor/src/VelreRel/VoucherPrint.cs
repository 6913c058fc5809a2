/*
 * Prints a member transaction summary or payment-mode report from a DataTable using DevExpress
 * report bands. Each constructor builds the designer components and subscribes
 * VoucherPrint_DataSourceDemanded, which runs once, when the report first asks for data. That
 * handler reads the report parameters, then sets fonts, header colours, row styles, the logo,
 * grouping and the footer page break, and binds moRpt as the DataSource last. Parameters and moRpt
 * must therefore be set before the document is created, because the handler reads them at that
 * point and not in the constructor.
 */
namespace VelreRel {

  public partial class VoucherPrint : SolvoRa.Report.ReportBase {
    /// <summary>
    /// Bound as DataSource at the end of the handler. The parameterless constructor leaves it null,
    /// so callers using that constructor must assign it before the document is built.
    /// </summary>
    public System.Data.DataTable moRpt;
    double groupTotal;
    double grandTotal;
    DevExpress.XtraReports.UI.DetailBand Detail;
    DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    DevExpress.XtraReports.UI.XRLine xrLine1;
    public DevExpress.XtraReports.Parameters.Parameter pcCompanyName;
    public DevExpress.XtraReports.Parameters.Parameter pcFileName;
    public DevExpress.XtraReports.Parameters.Parameter tcfinanceyear;
    public DevExpress.XtraReports.Parameters.Parameter tcCompanyAddress1;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel1;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel2;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel3;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel4;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel5;
    DevExpress.XtraReports.UI.CalculatedField calculatedField1;
    DevExpress.XtraReports.UI.CalculatedField calculatedField2;
    DevExpress.XtraReports.UI.CalculatedField calculatedField3;
    DevExpress.XtraReports.UI.CalculatedField calculatedField4;
    public DevExpress.XtraReports.Parameters.Parameter hdToDate;
    public DevExpress.XtraReports.Parameters.Parameter hdFromDate;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel6;
    DevExpress.XtraReports.UI.GroupHeaderBand groupHeaderMember;
    DevExpress.XtraReports.UI.XRTable xrTable1;
    DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
    DevExpress.XtraReports.UI.GroupFooterBand groupFooterMember;
    DevExpress.XtraReports.UI.XRTable xrTable2;
    DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel7;
    DevExpress.XtraReports.UI.XRLabel xrLabel8;
    DevExpress.XtraReports.UI.XRLabel xrLabel9;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel10;
    internal DevExpress.XtraReports.UI.XRLabel lblReportTitle;
    DevExpress.XtraReports.UI.XRPictureBox picLogo;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel11;
    DevExpress.XtraReports.UI.XRLabel xrLabel12;
    public DevExpress.XtraReports.Parameters.Parameter pcOptionType;
    public DevExpress.XtraReports.Parameters.Parameter tcCompanyAddress2;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel13;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel14;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel15;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel16;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel17;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel18;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
    DevExpress.XtraReports.UI.XRLabel xrLabel19;
    DevExpress.XtraReports.UI.XRLabel xrLabel20;
    DevExpress.XtraReports.UI.XRLabel xrLabel21;
    DevExpress.XtraReports.UI.XRLabel xrLabel22;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
    DevExpress.XtraReports.UI.XRTable xrTable3;
    DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
    DevExpress.XtraReports.UI.XRTable xrTable4;
    DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
    DevExpress.XtraReports.UI.XRLabel xrLabel23;
    public DevExpress.XtraReports.Parameters.Parameter hdSkipPage;
    public DevExpress.XtraReports.Parameters.Parameter tcBlackColour;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
    DevExpress.XtraReports.UI.XRLabel xrLabel24;
    DevExpress.XtraReports.UI.XRLabel xrLabel25;
    DevExpress.XtraReports.UI.GroupHeaderBand groupHeaderPayment;
    internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel26;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel27;
    internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;
    internal DevExpress.XtraReports.UI.XRLabel xrLabel28;
    internal DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
    internal DevExpress.XtraReports.UI.XRLabel lblOptionCode;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle3;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle4;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle5;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle6;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle7;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle8;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle9;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle10;
    DevExpress.XtraReports.UI.XRControlStyle xrControlStyle11;
    DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
    DevExpress.XtraReports.UI.PageFooterBand PageFooter;
    DevExpress.XtraReports.UI.GroupFooterBand groupFooterPayment;
    DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
  /// <summary>
  /// A new instance per report; the handler reads its FirmNumber to choose fonts and its
  /// FinancialYear into financialYear.
  /// </summary>
  PelriZa.Model.modUser user = new PelriZa.Model.modUser();
  /// <summary>
  /// Only the second constructor sets this. The handler loads it into picLogo only when it is
  /// non-null and non-empty, so otherwise the picture box keeps its designer image.
  /// </summary>
  System.IO.MemoryStream logoStream = null;
  string reportType = string.Empty;
  /// <summary>
  /// The constructor argument is stored here, but the handler later overwrites it with
  /// user.FinancialYear.
  /// </summary>
  string financialYear = string.Empty;
  string optionType = string.Empty;
  string reportFilter = string.Empty;
  int rowCount = 0;
  int pageCount = 0;
  /// <summary>
  /// These default colours give blue headers with white text. When tcBlackColour is "True" they
  /// become transparent and black before being copied to the header cells.
  /// </summary>
  System.Drawing.Color headerBackColor = System.Drawing.Color.CornflowerBlue;
  System.Drawing.Color headerForeColor = System.Drawing.Color.White;
    #region Required Variable declaration part
    private System.ComponentModel.IContainer components = null;
    #endregion

    /// <summary>
    /// Besides the shared setup, this constructor also turns on both page-info labels. moRpt stays
    /// null until a caller assigns it.
    /// </summary>
    public VoucherPrint() {
      InitializeComponent();
      SetPageInfoVisibility();

       DataSourceDemanded += VoucherPrint_DataSourceDemanded;
    }

    /// <summary>
    /// This constructor does not call SetPageInfoVisibility, so the page-info controls keep
    /// whatever visibility the designer gave them.
    /// </summary>
    public VoucherPrint(System.Data.DataTable moRpt, string path,System.IO.MemoryStream logo,string tcFinancialYear) {
      InitializeComponent();
      this.logoStream = logo;
      this.moRpt = moRpt;
      financialYear = tcFinancialYear;
      DataSourceDemanded += VoucherPrint_DataSourceDemanded;
    }

    void SetPageInfoVisibility() {
      // A chained assignment sets both the label and its page-info control to true in one
      // statement.
      xrLabel26.Visible = xrPageInfo1.Visible = true;
      xrLabel27.Visible = xrPageInfo2.Visible = true;
    }


    private void VoucherPrint_DataSourceDemanded(object sender, System.EventArgs e) {

      // Unsubscribing first means the setup runs at most once per instance. The
      // GroupFields.AddRange and DataBindings.AddRange calls below append, so running twice would
      // add duplicate group fields and bindings.
      DataSourceDemanded -= VoucherPrint_DataSourceDemanded;
      // Set font for a specific firm
      if (user.FirmNumber == "919") {
        // Switches header and detail cells to 9-point Segoe UI, bold only for xrTableCell3, when
        // the firm number matches. All other firms keep the designer fonts.
        xrTableCell3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      }

      // Set color to Black if requested
      if (Parameters["tcBlackColour"].Value.ToString().Trim() == "True") {
        // The parameter value is converted to text, trimmed and compared with "True", so a boolean
        // true passes. Any other value keeps the default blue and white.
        headerBackColor = System.Drawing.Color.Transparent;
        headerForeColor = System.Drawing.Color.Black;
      }
      // The six header cells are recoloured on every run, so they always show either the default
      // or the black scheme. Their border takes the text colour.
      xrTableCell11.BackColor = headerBackColor;
      xrTableCell11.ForeColor = headerForeColor;
      xrTableCell11.BorderColor = headerForeColor;

      xrTableCell12.BackColor = headerBackColor;
      xrTableCell12.ForeColor = headerForeColor;
      xrTableCell12.BorderColor = headerForeColor;

      xrTableCell13.BackColor = headerBackColor;
      xrTableCell13.ForeColor = headerForeColor;
      xrTableCell13.BorderColor = headerForeColor;

      xrTableCell14.BackColor = headerBackColor;
      xrTableCell14.ForeColor = headerForeColor;
      xrTableCell14.BorderColor = headerForeColor;

      xrTableCell15.BackColor = headerBackColor;
      xrTableCell15.ForeColor = headerForeColor;
      xrTableCell15.BorderColor = headerForeColor;

      xrTableCell16.BackColor = headerBackColor;
      xrTableCell16.ForeColor = headerForeColor;
      xrTableCell16.BorderColor = headerForeColor;

      // Set color to Black if requested
      if (Parameters["tcBlackColour"].Value.ToString().Trim() == "True") {
        // Footer tables and their cells are recoloured only in black mode. Without it they keep
        // their designer colours.
        xrTable4.BackColor = headerBackColor;
        xrTable2.BackColor = headerBackColor;

        xrTable4.ForeColor = headerForeColor;
        xrTable2.ForeColor = headerForeColor;

        xrTableCell5.ForeColor = headerForeColor;
        xrTableCell6.ForeColor = headerForeColor;
        xrTableCell10.ForeColor = headerForeColor;
        xrTableCell7.ForeColor = headerForeColor;
        xrTableCell17.ForeColor = headerForeColor;
        xrTableCell18.ForeColor = headerForeColor;
        xrTableCell26.ForeColor = headerForeColor;
        xrTableCell19.ForeColor = headerForeColor;
      }

      // Set EvenStyleName to Null and OddStyleName to null if requested
      if (Parameters["tcBlackColour"].Value.ToString().Trim() == "True") {
        // Clearing both styles removes alternating row shading for the black scheme. The else
        // branch shades even rows with XRControlStyle3 and leaves OddStyleName as designed.
        xrTable1.EvenStyleName = null;
        xrTable1.OddStyleName = null;
      }
      else {
        xrTable1.EvenStyleName = "XRControlStyle3";
      }

      financialYear = user.FinancialYear;
      if (logoStream != null && logoStream.Length > 0) {
        // GDI+ images read lazily from their source stream, so logoStream has to stay open while
        // the report renders.
        picLogo.Image = System.Drawing.Image.FromStream(logoStream);
        // Stretching fills the picture box without keeping the image's aspect ratio.
        picLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
      }
      // The trimmed text must match one of the two literals below exactly. Any other value adds no
      // group fields, so grouping comes only from the designer.
      optionType = Parameters["pcOptionType"].Value.ToString().Trim();
      // Transaction Summary
      if (optionType == "TRANNSUMARRY") {
        // This branch also binds xrTableCell8 to MemberFolioNumber. It then nests grouping as
        // member folio outer, payment method inner, so rows must carry both MemberFolioNumber and
        // PaymentBy columns.
        lblOptionCode.Text = "TRAN.";
        lblReportTitle.Text = "MembersTransactionSummary";
        // Subtitle with FOLIO NO

        xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
              new DevExpress.XtraReports.UI.XRBinding("Text", null, "MemberFolioNumber")});
        // Add Grouping on Member FolionNumber
        groupHeaderMember.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("MemberFolioNumber") });

        // Payment Summary
        groupHeaderPayment.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("PaymentBy") });

      }

      else if (optionType == "CLEARING") {
        // This branch uses the same two-level grouping as the summary but adds no binding for
        // xrTableCell8, so that cell shows its designer content.
        lblOptionCode.Text = "PAY.";
        lblReportTitle.Text = "MembersPaymentMode";
        groupHeaderMember.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("MemberFolioNumber") });
        groupHeaderPayment.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("PaymentBy") });
      }

      // tlSkipFooter is read by name from the report's parameter collection. Convert.ToBoolean
      // accepts a bool or the strings "True"/"False". When it is false, member group footers stop
      // forcing page breaks; otherwise the designer's PageBreak setting stays.
      if (System.Convert.ToBoolean(Parameters["tlSkipFooter"].Value) == false) {
        groupFooterMember.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
      }
      // Assigned after all grouping and bindings are configured, so the document is built with the
      // final layout.
      DataSource = moRpt;
    }

    // Export to PDF
    public void ExportPdf(string FileName) {
      // Creating the document for export raises DataSourceDemanded if it has not run yet, so the
      // parameter-driven setup above is applied before the file is written.
      ExportToPdf(FileName);
    }
  }
}
