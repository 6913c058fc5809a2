namespace ZendaDor.Reports
{
    partial class ReKYC2_ProofDoc
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReKYC2_ProofDoc));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.ctxtCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel198 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtDPID2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel200 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtClientCode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtPANNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.Title = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.tcdpname = new DevExpress.XtraReports.Parameters.Parameter();
            this.tcCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.xunitpp = new DevExpress.XtraReports.Parameters.Parameter();
            this.xcbdppid = new DevExpress.XtraReports.Parameters.Parameter();
            this.xsegment = new DevExpress.XtraReports.Parameters.Parameter();
            this.xcbclientshortname = new DevExpress.XtraReports.Parameters.Parameter();
            this.xunitem = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam1 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam2 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam3 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam4 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xbillpgname = new DevExpress.XtraReports.Parameters.Parameter();
            this.xbillprefix = new DevExpress.XtraReports.Parameters.Parameter();
            this.xbillnoptr = new DevExpress.XtraReports.Parameters.Parameter();
            this.xbillnolen = new DevExpress.XtraReports.Parameters.Parameter();
            this.xdpreccode = new DevExpress.XtraReports.Parameters.Parameter();
            this.xbillheader = new DevExpress.XtraReports.Parameters.Parameter();
            this.xheader = new DevExpress.XtraReports.Parameters.Parameter();
            this.xcbcdsldpid = new DevExpress.XtraReports.Parameters.Parameter();
            this.xsales = new DevExpress.XtraReports.Parameters.Parameter();
            this.xdigitalpch = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam5 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xprmgroupid = new DevExpress.XtraReports.Parameters.Parameter();
            this.cfilename = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam6 = new DevExpress.XtraReports.Parameters.Parameter();
            this.xparam7 = new DevExpress.XtraReports.Parameters.Parameter();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel118 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrLabel118});
            this.Detail.HeightF = 215.0001F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.Visible = true;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 7F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 98.95837F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ctxtCompanyName,
            this.xrTable1,
            this.xrPictureBox1});
            this.PageHeader.HeightF = 111.4583F;
            this.PageHeader.Name = "PageHeader";
            // 
            // ctxtCompanyName
            // 
            this.ctxtCompanyName.CanGrow = false;
            this.ctxtCompanyName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("Text", "RepTitDes", "LD_OCN_1.tcCompanyName")});
            this.ctxtCompanyName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxtCompanyName.ForeColor = System.Drawing.Color.Black;
            this.ctxtCompanyName.LocationFloat = new DevExpress.Utils.PointFloat(111.6031F, 17.58334F);
            this.ctxtCompanyName.Name = "ctxtCompanyName";
            this.ctxtCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ctxtCompanyName.SizeF = new System.Drawing.SizeF(681.6885F, 26F);
            this.ctxtCompanyName.StylePriority.UseBackColor = false;
            this.ctxtCompanyName.StylePriority.UseFont = false;
            this.ctxtCompanyName.StylePriority.UseForeColor = false;
            this.ctxtCompanyName.StylePriority.UsePadding = false;
            this.ctxtCompanyName.StylePriority.UseTextAlignment = false;
            this.ctxtCompanyName.Text = "ctxtCompanyName";
            this.ctxtCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.ctxtCompanyName.WordWrap = false;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(111.6031F, 43.58333F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6});
            this.xrTable1.SizeF = new System.Drawing.SizeF(681.6885F, 62.62395F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell1.Font = new System.Drawing.Font("Arial", 6.25F);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "xrTableCell1";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 3D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell5.Font = new System.Drawing.Font("Arial", 6.25F);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "xrTableCell5";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 3D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell7.Font = new System.Drawing.Font("Arial", 6.25F);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseBorders = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "xrTableCell7";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 3D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 6.25F);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "xrTableCell2";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 3D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell8.Font = new System.Drawing.Font("Arial", 6.25F);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseBorders = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 3D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell11});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableCell11.Font = new System.Drawing.Font("Arial", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseBorders = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell11.Weight = 3D;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(4.958328F, 14.58333F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(103.4325F, 51.04168F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox1.StylePriority.UseBorders = false;
            // 
            // tcdpname
            // 
            this.tcdpname.Description = "tcdpname";
            this.tcdpname.Name = "tcdpname";
            this.tcdpname.Visible = false;
            // 
            // tcCompanyName
            // 
            this.tcCompanyName.Description = "tcCompanyName";
            this.tcCompanyName.Name = "tcCompanyName";
            this.tcCompanyName.Visible = false;
            // 
            // xparam7
            // 
            this.xparam7.Description = "xparam6";
            this.xparam7.Name = "xparam7";
            this.xparam7.Visible = false;
            // 
            // xrLabel198
            // 
            this.xrLabel198.BackColor = System.Drawing.Color.CornflowerBlue;
            this.xrLabel198.BorderColor = System.Drawing.SystemColors.ControlText;
            this.xrLabel198.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel198.BorderWidth = 1F;
            this.xrLabel198.CanGrow = false;
            this.xrLabel198.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel198.ForeColor = System.Drawing.Color.White;
            this.xrLabel198.LocationFloat = new DevExpress.Utils.PointFloat(7.791662F, 27.99999F);
            this.xrLabel198.Name = "xrLabel198";
            this.xrLabel198.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel198.SizeF = new System.Drawing.SizeF(125.5992F, 28.00001F);
            this.xrLabel198.StylePriority.UseBackColor = false;
            this.xrLabel198.StylePriority.UseBorderColor = false;
            this.xrLabel198.StylePriority.UseBorders = false;
            this.xrLabel198.StylePriority.UseBorderWidth = false;
            this.xrLabel198.StylePriority.UseFont = false;
            this.xrLabel198.StylePriority.UseForeColor = false;
            this.xrLabel198.StylePriority.UseTextAlignment = false;
            this.xrLabel198.Text = "Depository ID";
            this.xrLabel198.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // txtDPID2
            // 
            this.txtDPID2.BackColor = System.Drawing.Color.Transparent;
            this.txtDPID2.BorderColor = System.Drawing.SystemColors.ControlText;
            this.txtDPID2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.txtDPID2.BorderWidth = 1F;
            this.txtDPID2.CanGrow = false;
            this.txtDPID2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDPID2.ForeColor = System.Drawing.Color.Black;
            this.txtDPID2.LocationFloat = new DevExpress.Utils.PointFloat(133.8076F, 27.99999F);
            this.txtDPID2.Name = "txtDPID2";
            this.txtDPID2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.txtDPID2.SizeF = new System.Drawing.SizeF(262.2757F, 28.00004F);
            this.txtDPID2.StylePriority.UseBackColor = false;
            this.txtDPID2.StylePriority.UseBorderColor = false;
            this.txtDPID2.StylePriority.UseBorders = false;
            this.txtDPID2.StylePriority.UseBorderWidth = false;
            this.txtDPID2.StylePriority.UseFont = false;
            this.txtDPID2.StylePriority.UseForeColor = false;
            this.txtDPID2.StylePriority.UsePadding = false;
            this.txtDPID2.StylePriority.UseTextAlignment = false;
            this.txtDPID2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel200
            // 
            this.xrLabel200.BackColor = System.Drawing.Color.CornflowerBlue;
            this.xrLabel200.BorderColor = System.Drawing.SystemColors.ControlText;
            this.xrLabel200.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel200.BorderWidth = 1F;
            this.xrLabel200.CanGrow = false;
            this.xrLabel200.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel200.ForeColor = System.Drawing.Color.White;
            this.xrLabel200.LocationFloat = new DevExpress.Utils.PointFloat(397.0834F, 27.99999F);
            this.xrLabel200.Name = "xrLabel200";
            this.xrLabel200.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel200.SizeF = new System.Drawing.SizeF(149.8492F, 28.00003F);
            this.xrLabel200.StylePriority.UseBackColor = false;
            this.xrLabel200.StylePriority.UseBorderColor = false;
            this.xrLabel200.StylePriority.UseBorders = false;
            this.xrLabel200.StylePriority.UseBorderWidth = false;
            this.xrLabel200.StylePriority.UseFont = false;
            this.xrLabel200.StylePriority.UseForeColor = false;
            this.xrLabel200.StylePriority.UseTextAlignment = false;
            this.xrLabel200.Text = "Client ID";
            this.xrLabel200.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // txtClientCode
            // 
            this.txtClientCode.BackColor = System.Drawing.Color.Transparent;
            this.txtClientCode.BorderColor = System.Drawing.SystemColors.ControlText;
            this.txtClientCode.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.txtClientCode.BorderWidth = 1F;
            this.txtClientCode.CanGrow = false;
            this.txtClientCode.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("Text", "RepTitDes", "LD_CLT_1.tcFilename")});
            this.txtClientCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientCode.ForeColor = System.Drawing.Color.Black;
            this.txtClientCode.LocationFloat = new DevExpress.Utils.PointFloat(549.0157F, 27.99999F);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 2, 0, 0, 100F);
            this.txtClientCode.SizeF = new System.Drawing.SizeF(242.0676F, 28.00006F);
            this.txtClientCode.StylePriority.UseBackColor = false;
            this.txtClientCode.StylePriority.UseBorderColor = false;
            this.txtClientCode.StylePriority.UseBorders = false;
            this.txtClientCode.StylePriority.UseBorderWidth = false;
            this.txtClientCode.StylePriority.UseFont = false;
            this.txtClientCode.StylePriority.UseForeColor = false;
            this.txtClientCode.StylePriority.UsePadding = false;
            this.txtClientCode.StylePriority.UseTextAlignment = false;
            this.txtClientCode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ctxtPANNumber
            // 
            this.ctxtPANNumber.CanGrow = false;
            this.ctxtPANNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctxtPANNumber.ForeColor = System.Drawing.Color.Black;
            this.ctxtPANNumber.LocationFloat = new DevExpress.Utils.PointFloat(8.166687F, 1.00005F);
            this.ctxtPANNumber.Name = "ctxtPANNumber";
            this.ctxtPANNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ctxtPANNumber.SizeF = new System.Drawing.SizeF(782.6666F, 22F);
            this.ctxtPANNumber.StylePriority.UseBackColor = false;
            this.ctxtPANNumber.StylePriority.UseFont = false;
            this.ctxtPANNumber.StylePriority.UseForeColor = false;
            this.ctxtPANNumber.StylePriority.UsePadding = false;
            this.ctxtPANNumber.StylePriority.UseTextAlignment = false;
            this.ctxtPANNumber.Text = "Proof of Document Provied as part of BO Account Opening";
            this.ctxtPANNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.ctxtPANNumber.WordWrap = false;
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.Silver;
            this.Title.Name = "Title";
            this.Title.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 2F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xunitpp
            // 
            this.xunitpp.Description = "xunitpp";
            this.xunitpp.Name = "xunitpp";
            this.xunitpp.Visible = false;
            // 
            // xcbdppid
            // 
            this.xcbdppid.Description = "xcbdppid";
            this.xcbdppid.Name = "xcbdppid";
            this.xcbdppid.Visible = false;
            // 
            // xsegment
            // 
            this.xsegment.Description = "xsegment";
            this.xsegment.Name = "xsegment";
            this.xsegment.Visible = false;
            // 
            // xcbclientshortname
            // 
            this.xcbclientshortname.Description = "xcbclientshortname";
            this.xcbclientshortname.Name = "xcbclientshortname";
            this.xcbclientshortname.Visible = false;
            // 
            // xunitem
            // 
            this.xunitem.Description = "xunitem";
            this.xunitem.Name = "xunitem";
            this.xunitem.Visible = false;
            // 
            // xparam1
            // 
            this.xparam1.Description = "xparam1";
            this.xparam1.Name = "xparam1";
            this.xparam1.Visible = false;
            // 
            // xparam2
            // 
            this.xparam2.Description = "xparam2";
            this.xparam2.Name = "xparam2";
            this.xparam2.Visible = false;
            // 
            // xparam3
            // 
            this.xparam3.Description = "xparam3";
            this.xparam3.Name = "xparam3";
            this.xparam3.Visible = false;
            // 
            // xparam4
            // 
            this.xparam4.Description = "xparam4";
            this.xparam4.Name = "xparam4";
            this.xparam4.Visible = false;
            // 
            // xbillpgname
            // 
            this.xbillpgname.Description = "xbillpgname";
            this.xbillpgname.Name = "xbillpgname";
            this.xbillpgname.Type = typeof(int);
            this.xbillpgname.ValueInfo = "0";
            this.xbillpgname.Visible = false;
            // 
            // xbillprefix
            // 
            this.xbillprefix.Description = "xbillprefix";
            this.xbillprefix.Name = "xbillprefix";
            this.xbillprefix.Type = typeof(int);
            this.xbillprefix.ValueInfo = "0";
            this.xbillprefix.Visible = false;
            // 
            // xbillnoptr
            // 
            this.xbillnoptr.Description = "xbillnoptr";
            this.xbillnoptr.Name = "xbillnoptr";
            this.xbillnoptr.Type = typeof(int);
            this.xbillnoptr.ValueInfo = "0";
            this.xbillnoptr.Visible = false;
            // 
            // xbillnolen
            // 
            this.xbillnolen.Description = "xbillnolen";
            this.xbillnolen.Name = "xbillnolen";
            this.xbillnolen.Type = typeof(int);
            this.xbillnolen.ValueInfo = "0";
            this.xbillnolen.Visible = false;
            // 
            // xdpreccode
            // 
            this.xdpreccode.Description = "xdpreccode";
            this.xdpreccode.Name = "xdpreccode";
            this.xdpreccode.Type = typeof(int);
            this.xdpreccode.ValueInfo = "0";
            this.xdpreccode.Visible = false;
            // 
            // xbillheader
            // 
            this.xbillheader.Description = "xbillheader";
            this.xbillheader.Name = "xbillheader";
            this.xbillheader.Type = typeof(int);
            this.xbillheader.ValueInfo = "0";
            this.xbillheader.Visible = false;
            // 
            // xheader
            // 
            this.xheader.Description = "xheader";
            this.xheader.Name = "xheader";
            this.xheader.Type = typeof(int);
            this.xheader.ValueInfo = "0";
            this.xheader.Visible = false;
            // 
            // xcbcdsldpid
            // 
            this.xcbcdsldpid.Description = "xcbcdsldpid";
            this.xcbcdsldpid.Name = "xcbcdsldpid";
            this.xcbcdsldpid.Type = typeof(int);
            this.xcbcdsldpid.ValueInfo = "0";
            this.xcbcdsldpid.Visible = false;
            // 
            // xsales
            // 
            this.xsales.Description = "xsales";
            this.xsales.Name = "xsales";
            this.xsales.Type = typeof(int);
            this.xsales.ValueInfo = "0";
            this.xsales.Visible = false;
            // 
            // xdigitalpch
            // 
            this.xdigitalpch.Description = "xdigitalpch";
            this.xdigitalpch.Name = "xdigitalpch";
            this.xdigitalpch.Type = typeof(int);
            this.xdigitalpch.ValueInfo = "0";
            this.xdigitalpch.Visible = false;
            // 
            // xparam5
            // 
            this.xparam5.Description = "xparam5";
            this.xparam5.Name = "xparam5";
            this.xparam5.Visible = false;
            // 
            // xprmgroupid
            // 
            this.xprmgroupid.Description = "xprmgroupid";
            this.xprmgroupid.Name = "xprmgroupid";
            this.xprmgroupid.Type = typeof(int);
            this.xprmgroupid.ValueInfo = "0";
            this.xprmgroupid.Visible = false;
            // 
            // cfilename
            // 
            this.cfilename.Description = "cfilename";
            this.cfilename.Name = "cfilename";
            this.cfilename.Visible = false;
            // 
            // xparam6
            // 
            this.xparam6.Description = "xparam6";
            this.xparam6.Name = "xparam6";
            this.xparam6.Visible = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ctxtPANNumber,
            this.txtClientCode,
            this.xrLabel200,
            this.xrLabel198,
            this.txtDPID2});
            this.GroupHeader1.HeightF = 61.4584F;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // xrLabel118
            // 
            this.xrLabel118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            this.xrLabel118.BorderColor = System.Drawing.SystemColors.ControlText;
            this.xrLabel118.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrLabel118.BorderWidth = 1F;
            this.xrLabel118.CanGrow = false;
            this.xrLabel118.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel118.ForeColor = System.Drawing.Color.White;
            this.xrLabel118.LocationFloat = new DevExpress.Utils.PointFloat(10F, 0F);
            this.xrLabel118.Name = "xrLabel118";
            this.xrLabel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel118.SizeF = new System.Drawing.SizeF(784F, 30.00001F);
            this.xrLabel118.StylePriority.UseBackColor = false;
            this.xrLabel118.StylePriority.UseBorderColor = false;
            this.xrLabel118.StylePriority.UseBorders = false;
            this.xrLabel118.StylePriority.UseBorderWidth = false;
            this.xrLabel118.StylePriority.UseFont = false;
            this.xrLabel118.StylePriority.UseForeColor = false;
            this.xrLabel118.StylePriority.UseTextAlignment = false;
            this.xrLabel118.Text = "Proof of Document";
            this.xrLabel118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTable3
            // 
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(7.791662F, 42.08334F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrTable3.SizeF = new System.Drawing.SizeF(782.1838F, 172.9167F);
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.xrTableCell27});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox2});
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Text = "xrTableCell25";
            this.xrTableCell25.Weight = 1D;
            // 
            // xrPictureBox2
            // 
            this.xrPictureBox2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(37.16647F, 10.00001F);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.SizeF = new System.Drawing.SizeF(255.5158F, 144.7084F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox2.StylePriority.UseBorders = false;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox3});
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Weight = 1D;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(57.80913F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(255.5158F, 144.7084F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox3.StylePriority.UseBorders = false;
            // 
            // ReKYC2_ProofDoc
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.PageFooter,
            this.GroupHeader1});
            this.Margins = new System.Drawing.Printing.Margins(12, 14, 7, 99);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.tcdpname,
            this.tcCompanyName,
            this.xunitpp,
            this.xcbdppid,
            this.xsegment,
            this.xcbclientshortname,
            this.xunitem,
            this.xparam1,
            this.xparam2,
            this.xparam3,
            this.xparam4,
            this.xbillpgname,
            this.xbillprefix,
            this.xbillnoptr,
            this.xbillnolen,
            this.xdpreccode,
            this.xbillheader,
            this.xheader,
            this.xcbcdsldpid,
            this.xsales,
            this.xdigitalpch,
            this.xparam5,
            this.xprmgroupid,
            this.cfilename,
            this.xparam6,
            this.xparam7});
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.Title});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        public DevExpress.XtraReports.UI.XRLabel ctxtPANNumber;
        private DevExpress.XtraReports.UI.XRControlStyle Title;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        public DevExpress.XtraReports.UI.XRLabel ctxtCompanyName;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel198;
        public DevExpress.XtraReports.UI.XRLabel txtDPID2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel200;
        public DevExpress.XtraReports.UI.XRLabel txtClientCode;
        private DevExpress.XtraReports.Parameters.Parameter tcdpname;
        public DevExpress.XtraReports.Parameters.Parameter tcCompanyName;
        private DevExpress.XtraReports.Parameters.Parameter xunitpp;
        private DevExpress.XtraReports.Parameters.Parameter xcbdppid;
        private DevExpress.XtraReports.Parameters.Parameter xsegment;
        private DevExpress.XtraReports.Parameters.Parameter xcbclientshortname;
        private DevExpress.XtraReports.Parameters.Parameter xunitem;
        private DevExpress.XtraReports.Parameters.Parameter xparam1;
        private DevExpress.XtraReports.Parameters.Parameter xparam2;
        private DevExpress.XtraReports.Parameters.Parameter xparam3;
        private DevExpress.XtraReports.Parameters.Parameter xparam4;
        private DevExpress.XtraReports.Parameters.Parameter xbillpgname;
        private DevExpress.XtraReports.Parameters.Parameter xbillprefix;
        private DevExpress.XtraReports.Parameters.Parameter xbillnoptr;
        private DevExpress.XtraReports.Parameters.Parameter xbillnolen;
        private DevExpress.XtraReports.Parameters.Parameter xdpreccode;
        private DevExpress.XtraReports.Parameters.Parameter xbillheader;
        private DevExpress.XtraReports.Parameters.Parameter xheader;
        private DevExpress.XtraReports.Parameters.Parameter xcbcdsldpid;
        private DevExpress.XtraReports.Parameters.Parameter xsales;
        private DevExpress.XtraReports.Parameters.Parameter xdigitalpch;
        private DevExpress.XtraReports.Parameters.Parameter xparam5;
        private DevExpress.XtraReports.Parameters.Parameter xprmgroupid;
        private DevExpress.XtraReports.Parameters.Parameter xparam6;
        private DevExpress.XtraReports.Parameters.Parameter xparam7;
        private DevExpress.XtraReports.Parameters.Parameter cfilename;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel118;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
    }
}
