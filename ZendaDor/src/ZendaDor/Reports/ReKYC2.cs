/*
 * Declares the controls of a DevExpress XtraReports report as fields of the partial class ReKYC2,
 * which derives from SolvoRa.Report.ReportBase. The fields cover page and margin bands, a detail
 * band, 25 group header bands, hundreds of XRLabel fields, three check boxes, eleven picture
 * boxes, a six-row table, one control style and 29 report parameters. No logic runs here, and
 * every field holds null until code of the class assigns it, so any code that touches a control
 * must run after that assignment. Every label except two internal ones is public, so callers can
 * set label text on a report instance; bands, pictures, check boxes, the table and most parameters
 * stay private.
 */
namespace ZendaDor.Reports {
    using DevExpress.XtraReports.UI;

    public partial class ReKYC2 : SolvoRa.Report.ReportBase {
        /// <summary>
        /// The detail band prints once for each record of the report's data source, or once when
        /// there is no data source. Controls placed here repeat per record, unlike controls in a
        /// group header with no group fields, which print once.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand detailBand;
        /// <summary>
        /// In XtraReports the top margin band's height and the report's top margin move together.
        /// Resizing this band therefore changes the printable area of every page, not only the band
        /// itself.
        /// </summary>
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand;
        /// <summary>
        /// This is the bottom counterpart of the top margin band: content in either margin band
        /// prints on each page but lies outside the body area that the page header, group headers,
        /// detail and page footer share.
        /// </summary>
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand;
        /// <summary>
        /// Prints at the top of each page, so anything placed here repeats on every page of a
        /// multi-page form instead of appearing once like the group header content.
        /// </summary>
        private DevExpress.XtraReports.UI.PageHeaderBand pageHeaderBand;
        /// <summary>
        /// A GroupHeaderBand with no group fields prints once before the detail band; with group
        /// fields it prints again each time their values change. When several group headers exist,
        /// their Level property decides print order, with higher levels printed further out, so
        /// declaration order in this list has no effect on layout.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand clientDetailsHeader;
        /// <summary>
        /// ctxtPANNumber and txtPANNumber, declared much further down, are two separate public
        /// labels. Setting the text of one leaves the other unchanged, so code that fills in a PAN
        /// value has to choose the right field or set both.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtPANNumber;
        /// <summary>
        /// A named style whose font, colors, borders and padding apply to each control that refers
        /// to it, for any property that control does not set itself. Editing the style restyles all
        /// such controls at once, but controls with their own values for a property keep them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle labelStyle;
        /// <summary>
        /// Prints at the bottom of each page, below the last band content that fits on that page.
        /// </summary>
        private DevExpress.XtraReports.UI.PageFooterBand pageFooterBand;
        /// <summary>
        /// The numbers of the xrLabelN fields skip values and do not follow declaration order; for
        /// example, xrLabel11 is declared before xrLabel4, and xrLabel172 before xrLabel20's
        /// neighbours are done. Find a label by its references, not by guessing its place from the
        /// number.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabel1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel2;
        /// <summary>
        /// tcClientcode1 here and txtClientCode, declared after clientCodeHeader, are distinct
        /// labels; assigning a client code to one does not fill the other.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel tcClientcode1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel11;
        public DevExpress.XtraReports.UI.XRLabel txtFatherSpouseName;
        public DevExpress.XtraReports.UI.XRLabel xrLabel30;
        public DevExpress.XtraReports.UI.XRLabel txtClientName;
        public DevExpress.XtraReports.UI.XRLabel txtMoherName;
        public DevExpress.XtraReports.UI.XRLabel xrLabel31;
        public DevExpress.XtraReports.UI.XRLabel txtGender;
        public DevExpress.XtraReports.UI.XRLabel xrLabel34;
        public DevExpress.XtraReports.UI.XRLabel xrLabel35;
        public DevExpress.XtraReports.UI.XRLabel txtResidentialStatus;
        public DevExpress.XtraReports.UI.XRLabel xrLabel36;
        public DevExpress.XtraReports.UI.XRLabel xrLabel38;
        public DevExpress.XtraReports.UI.XRLabel txtClientNationality;
        public DevExpress.XtraReports.UI.XRLabel txtMaritialStatus;
        public DevExpress.XtraReports.UI.XRLabel txtOccupation;
        public DevExpress.XtraReports.UI.XRLabel xrLabel46;
        public DevExpress.XtraReports.UI.XRLabel txtAnnualIncome;
        public DevExpress.XtraReports.UI.XRLabel xrLabel48;
        /// <summary>
        /// The bank labels declared after this band (account number, bank name, IFSC, account type,
        /// MCR code, cheque name, branch address) have xrOld-prefixed counterparts declared after
        /// oldBankHeader. Each is its own control, so filling or reformatting one set does not
        /// touch the other.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand bankDetailsHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel4;
        public DevExpress.XtraReports.UI.XRLabel txtAccountNo;
        public DevExpress.XtraReports.UI.XRLabel txtBankName;
        public DevExpress.XtraReports.UI.XRLabel xrLabel76;
        public DevExpress.XtraReports.UI.XRLabel xrLabel75;
        public DevExpress.XtraReports.UI.XRLabel txtIFSCCode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel81;
        public DevExpress.XtraReports.UI.XRLabel txtAccountType;
        public DevExpress.XtraReports.UI.XRLabel xrLabel79;
        public DevExpress.XtraReports.UI.XRLabel xrLabel83;
        public DevExpress.XtraReports.UI.XRLabel txtMCRCode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel86;
        public DevExpress.XtraReports.UI.XRLabel txtChequeName;
        public DevExpress.XtraReports.UI.XRLabel txtBranchAddress;
        public DevExpress.XtraReports.UI.XRLabel xrLabel87;
        /// <summary>
        /// txtDPID here and txtDPID2, declared after clientCodeHeader, are separate labels, as are
        /// txtDPID and txtDPCode. Each needs its own assignment when DP values are filled in.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand dematDetailsHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel89;
        public DevExpress.XtraReports.UI.XRLabel xrLabel94;
        public DevExpress.XtraReports.UI.XRLabel txtDPID;
        public DevExpress.XtraReports.UI.XRLabel txtNameAsPerDemat;
        public DevExpress.XtraReports.UI.XRLabel xrLabel8;
        public DevExpress.XtraReports.UI.XRLabel txtDPCode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel91;
        public DevExpress.XtraReports.UI.XRLabel xrLabel92;
        public DevExpress.XtraReports.UI.XRLabel xrLabel93;
        /// <summary>
        /// dtxtInstalledDate and ctxtPlaceInstalled are plain XRLabel fields like the rest. Their
        /// prefixes give them no type of their own, so a date shown in dtxtInstalledDate appears as
        /// whatever text or format string the label is given.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand installationHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel20;
        public DevExpress.XtraReports.UI.XRLabel xrLabel21;
        public DevExpress.XtraReports.UI.XRLabel xrLabel22;
        public DevExpress.XtraReports.UI.XRLabel xrLabel42;
        public DevExpress.XtraReports.UI.XRLabel ctxtPlaceInstalled;
        public DevExpress.XtraReports.UI.XRLabel xrLabel43;
        public DevExpress.XtraReports.UI.XRLabel dtxtInstalledDate;
        public DevExpress.XtraReports.UI.XRLabel xrLabel23;
        /// <summary>
        /// The txtCorp* and txtPer* labels form two parallel sets of seven: three address lines,
        /// city, pin code, state and country. Because their declarations are interleaved, adding a
        /// field to one set makes it easy to overlook its counterpart in the other.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand addressHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel37;
        public DevExpress.XtraReports.UI.XRLabel txtCorpAdd1;
        public DevExpress.XtraReports.UI.XRLabel txtPerAdd1;
        public DevExpress.XtraReports.UI.XRLabel txtPerAdd2;
        public DevExpress.XtraReports.UI.XRLabel txtCorpAdd2;
        public DevExpress.XtraReports.UI.XRLabel txtPerAdd3;
        public DevExpress.XtraReports.UI.XRLabel txtCorpAdd3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel54;
        public DevExpress.XtraReports.UI.XRLabel xrLabel55;
        public DevExpress.XtraReports.UI.XRLabel xrLabel56;
        public DevExpress.XtraReports.UI.XRLabel xrLabel57;
        public DevExpress.XtraReports.UI.XRLabel txtCorpCity;
        public DevExpress.XtraReports.UI.XRLabel txtCorpPinCode;
        public DevExpress.XtraReports.UI.XRLabel txtCorpState;
        public DevExpress.XtraReports.UI.XRLabel txtCorpCountry;
        public DevExpress.XtraReports.UI.XRLabel xrLabel65;
        public DevExpress.XtraReports.UI.XRLabel xrLabel64;
        public DevExpress.XtraReports.UI.XRLabel xrLabel63;
        public DevExpress.XtraReports.UI.XRLabel xrLabel62;
        public DevExpress.XtraReports.UI.XRLabel txtPerCountry;
        public DevExpress.XtraReports.UI.XRLabel txtPerState;
        public DevExpress.XtraReports.UI.XRLabel txtPerPinCode;
        public DevExpress.XtraReports.UI.XRLabel txtPerCity;
        /// <summary>
        /// ctxtCompanyName is a label, while companyNameParam and tcCompanyName below are report
        /// parameters. A parameter's value reaches a label only through an expression or code that
        /// copies it, so setting either parameter does not by itself change this label's text.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtCompanyName;
        /// <summary>
        /// companyTable comes with six row fields and six cell fields, declared as row/cell pairs
        /// from companyRowOne/companyCellOne to companyRowSix/companyCellSix. Cells in an XRTable
        /// row share the row's width, so adding a cell narrows the existing ones unless the table
        /// is widened.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable companyTable;
        private DevExpress.XtraReports.UI.XRTableRow companyRowOne;
        private DevExpress.XtraReports.UI.XRTableCell companyCellOne;
        private DevExpress.XtraReports.UI.XRTableRow companyRowTwo;
        private DevExpress.XtraReports.UI.XRTableCell companyCellTwo;
        private DevExpress.XtraReports.UI.XRTableRow companyRowThree;
        private DevExpress.XtraReports.UI.XRTableCell companyCellThree;
        private DevExpress.XtraReports.UI.XRTableRow companyRowFour;
        private DevExpress.XtraReports.UI.XRTableCell companyCellFour;
        private DevExpress.XtraReports.UI.XRTableRow companyRowFive;
        private DevExpress.XtraReports.UI.XRTableCell companyCellFive;
        private DevExpress.XtraReports.UI.XRTableRow companyRowSix;
        private DevExpress.XtraReports.UI.XRTableCell companyCellSix;
        /// <summary>
        /// An XRPictureBox renders the image it is given, scaled according to its Sizing mode;
        /// without an image it prints as an empty area of its set size.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox logoPicture;
        /// <summary>
        /// Another group header; like the others, its print position relative to the rest is set by
        /// its Level, not by where it is declared here.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand clientCodeHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel172;
        public DevExpress.XtraReports.UI.XRLabel xrLabel173;
        public DevExpress.XtraReports.UI.XRLabel xrLabel174;
        public DevExpress.XtraReports.UI.XRLabel xrLabel175;
        public DevExpress.XtraReports.UI.XRLabel xrLabel176;
        public DevExpress.XtraReports.UI.XRLabel xrLabel177;
        public DevExpress.XtraReports.UI.XRLabel xrLabel178;
        public DevExpress.XtraReports.UI.XRLabel xrLabel179;
        public DevExpress.XtraReports.UI.XRLabel xrLabel180;
        public DevExpress.XtraReports.UI.XRLabel xrLabel181;
        public DevExpress.XtraReports.UI.XRLabel xrLabel182;
        public DevExpress.XtraReports.UI.XRLabel xrLabel198;
        public DevExpress.XtraReports.UI.XRLabel txtDPID2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel200;
        /// <summary>
        /// txtClientCode is public, so callers can write a client code straight into it; it is a
        /// different control from tcClientcode1 declared near the top.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel txtClientCode;
        /// <summary>
        /// HiddenLabel and HiddenLabelTwo are the only labels declared internal instead of public.
        /// Code elsewhere in the same assembly can reach them, but code in other assemblies cannot.
        /// The internal modifier does not hide them on the page; that depends on each control's
        /// Visible property.
        /// </summary>
        internal DevExpress.XtraReports.UI.XRLabel HiddenLabel;
        public DevExpress.XtraReports.UI.XRLabel xrLabel205;
        public DevExpress.XtraReports.UI.XRLabel xrLabel206;
        public DevExpress.XtraReports.UI.XRLabel xrLabel219;
        public DevExpress.XtraReports.UI.XRLabel xrLabel220;
        public DevExpress.XtraReports.UI.XRLabel xrLabel217;
        public DevExpress.XtraReports.UI.XRLabel xrLabel218;
        public DevExpress.XtraReports.UI.XRLabel xrLabel215;
        public DevExpress.XtraReports.UI.XRLabel xrLabel216;
        public DevExpress.XtraReports.UI.XRLabel xrLabel209;
        public DevExpress.XtraReports.UI.XRLabel xrLabel214;
        public DevExpress.XtraReports.UI.XRLabel xrLabel213;
        public DevExpress.XtraReports.UI.XRLabel xrLabel207;
        public DevExpress.XtraReports.UI.XRLabel xrLabel208;
        public DevExpress.XtraReports.UI.XRLabel xrLabel210;
        public DevExpress.XtraReports.UI.XRLabel xrLabel211;
        public DevExpress.XtraReports.UI.XRLabel xrLabel212;
        /// <summary>
        /// nomineeOptedBox and nomineeOptOutBox are private check boxes, reachable only from code
        /// of ReKYC2. A caller outside the class can influence them only through public members
        /// such as the tcNomineeopted and tcNomineeoptout parameters, and only if class code or an
        /// expression links them.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCheckBox nomineeOptedBox;
        private DevExpress.XtraReports.UI.XRCheckBox nomineeOptOutBox;
        public DevExpress.XtraReports.UI.XRLabel xrLabel225;
        public DevExpress.XtraReports.UI.XRLabel xrLabel223;
        public DevExpress.XtraReports.UI.XRLabel xrLabel221;
        public DevExpress.XtraReports.UI.XRLabel xrLabel222;
        public DevExpress.XtraReports.UI.XRLabel xrLabel24;
        /// <summary>
        /// The second internal label; it follows the same access rule as HiddenLabel.
        /// </summary>
        internal DevExpress.XtraReports.UI.XRLabel HiddenLabelTwo;
        public DevExpress.XtraReports.UI.XRLabel xrLabel226;
        public DevExpress.XtraReports.UI.XRLabel xrLabel224;
        private DevExpress.XtraReports.Parameters.Parameter companyNameParam;
        /// <summary>
        /// tcCompanyName, tcNomineeopted and tcNomineeoptout are the only three public parameters,
        /// so callers can set their Value directly; the other 26 parameters are private. The report
        /// reads parameter values when it builds its document, so values set after that do not
        /// appear until the document is built again.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter tcCompanyName;
        public DevExpress.XtraReports.Parameters.Parameter tcNomineeopted;
        public DevExpress.XtraReports.Parameters.Parameter tcNomineeoptout;
        /// <summary>
        /// Five private parameters, nomineeParamOne to nomineeParamFive. Only code of this class
        /// can set or read them.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter nomineeParamOne;
        private DevExpress.XtraReports.Parameters.Parameter nomineeParamTwo;
        private DevExpress.XtraReports.Parameters.Parameter nomineeParamThree;
        private DevExpress.XtraReports.Parameters.Parameter nomineeParamFour;
        private DevExpress.XtraReports.Parameters.Parameter nomineeParamFive;
        /// <summary>
        /// The labels declared after aadharHeader include txtAadharNo, txtDOB, txtEducation,
        /// txtInternetTradingFLAG, txtDPFess and txtIBTFees; all are public, each with its own
        /// xrLabelN caption field beside it.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand aadharHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel235;
        public DevExpress.XtraReports.UI.XRLabel txtAadharNo;
        public DevExpress.XtraReports.UI.XRLabel xrLabel236;
        public DevExpress.XtraReports.UI.XRLabel txtDOB;
        public DevExpress.XtraReports.UI.XRLabel xrLabel237;
        public DevExpress.XtraReports.UI.XRLabel xrLabel238;
        public DevExpress.XtraReports.UI.XRLabel txtEducation;
        public DevExpress.XtraReports.UI.XRLabel xrLabel239;
        public DevExpress.XtraReports.UI.XRLabel txtInternetTradingFLAG;
        public DevExpress.XtraReports.UI.XRLabel xrLabel240;
        public DevExpress.XtraReports.UI.XRLabel txtDPFess;
        public DevExpress.XtraReports.UI.XRLabel xrLabel241;
        public DevExpress.XtraReports.UI.XRLabel txtIBTFees;
        /// <summary>
        /// Thirteen private parameters, feeParamOne to feeParamThirteen, are declared next to the
        /// fee labels. Being private, they can be given values only from inside ReKYC2, not by a
        /// caller holding a report instance.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter feeParamOne;
        private DevExpress.XtraReports.Parameters.Parameter feeParamTwo;
        private DevExpress.XtraReports.Parameters.Parameter feeParamThree;
        private DevExpress.XtraReports.Parameters.Parameter feeParamFour;
        private DevExpress.XtraReports.Parameters.Parameter feeParamFive;
        private DevExpress.XtraReports.Parameters.Parameter feeParamSix;
        private DevExpress.XtraReports.Parameters.Parameter feeParamSeven;
        private DevExpress.XtraReports.Parameters.Parameter feeParamEight;
        private DevExpress.XtraReports.Parameters.Parameter feeParamNine;
        private DevExpress.XtraReports.Parameters.Parameter feeParamTen;
        private DevExpress.XtraReports.Parameters.Parameter feeParamEleven;
        private DevExpress.XtraReports.Parameters.Parameter feeParamTwelve;
        private DevExpress.XtraReports.Parameters.Parameter feeParamThirteen;
        /// <summary>
        /// The email group pairs txtEmailID and txtEmailFamily with txtEConfirmationFLAG; each is a
        /// separate public label, so a caller filling one leaves the others as they were.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand emailHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel249;
        public DevExpress.XtraReports.UI.XRLabel txtEConfirmationFLAG;
        public DevExpress.XtraReports.UI.XRLabel txtEmailFamily;
        public DevExpress.XtraReports.UI.XRLabel xrLabel246;
        public DevExpress.XtraReports.UI.XRLabel xrLabel247;
        public DevExpress.XtraReports.UI.XRLabel txtEmailID;
        /// <summary>
        /// The mobile group mirrors the email group with txtMobile and txtMobileFamily, each beside
        /// its own caption label.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand mobileHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel245;
        public DevExpress.XtraReports.UI.XRLabel txtMobile;
        public DevExpress.XtraReports.UI.XRLabel xrLabel250;
        public DevExpress.XtraReports.UI.XRLabel txtMobileFamily;
        /// <summary>
        /// A single private parameter, contactParam, declared between the contact labels and the
        /// proof labels.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter contactParam;
        public DevExpress.XtraReports.UI.XRLabel xrLabel242;
        public DevExpress.XtraReports.UI.XRLabel xrLabel243;
        public DevExpress.XtraReports.UI.XRLabel xrLabel244;
        /// <summary>
        /// The txtCor* and txtPer* proof fields form two matching sets: ref ID, issue date, expiry
        /// date and a proof label (txtCorProff, txtPerProff). As with the address sets, a change
        /// made to one set has to be repeated for the other.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel txtCorExpiryDate;
        public DevExpress.XtraReports.UI.XRLabel txtCorIssueDate;
        public DevExpress.XtraReports.UI.XRLabel txtCorRefID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel251;
        public DevExpress.XtraReports.UI.XRLabel xrLabel252;
        public DevExpress.XtraReports.UI.XRLabel xrLabel253;
        public DevExpress.XtraReports.UI.XRLabel txtPerExpiryDate;
        public DevExpress.XtraReports.UI.XRLabel txtPerIssueDate;
        public DevExpress.XtraReports.UI.XRLabel txtPerRefID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel254;
        public DevExpress.XtraReports.UI.XRLabel txtCorProff;
        public DevExpress.XtraReports.UI.XRLabel xrLabel255;
        public DevExpress.XtraReports.UI.XRLabel txtPerProff;
        /// <summary>
        /// Six private parameters, proofParamOne to proofParamSix, are declared after the proof
        /// labels. Like the fee and nominee parameters, they can be set only from within the class.
        /// </summary>
        private DevExpress.XtraReports.Parameters.Parameter proofParamOne;
        private DevExpress.XtraReports.Parameters.Parameter proofParamTwo;
        private DevExpress.XtraReports.Parameters.Parameter proofParamThree;
        private DevExpress.XtraReports.Parameters.Parameter proofParamFour;
        private DevExpress.XtraReports.Parameters.Parameter proofParamFive;
        private DevExpress.XtraReports.Parameters.Parameter proofParamSix;
        /// <summary>
        /// The fields after fatcaHeader use tc and td prefixes (tcFatcaReidence,
        /// tcFatcaCountryOfBirth, tcFatcaCityOfBirth, tdFatcaNetWorthDate) next to a txt-prefixed
        /// txtFatcaNetWorth. All of them are XRLabel, and the prefix changes neither the type nor
        /// the behaviour.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand fatcaHeader;
        public DevExpress.XtraReports.UI.XRLabel tcFatcaReidence;
        public DevExpress.XtraReports.UI.XRLabel xrLabel103;
        public DevExpress.XtraReports.UI.XRLabel xrLabel104;
        public DevExpress.XtraReports.UI.XRLabel tcFatcaCountryOfBirth;
        public DevExpress.XtraReports.UI.XRLabel xrLabel106;
        public DevExpress.XtraReports.UI.XRLabel tcFatcaCityOfBirth;
        public DevExpress.XtraReports.UI.XRLabel tdFatcaNetWorthDate;
        public DevExpress.XtraReports.UI.XRLabel xrLabel97;
        public DevExpress.XtraReports.UI.XRLabel txtFatcaNetWorth;
        public DevExpress.XtraReports.UI.XRLabel xrLabel99;
        public DevExpress.XtraReports.UI.XRLabel xrLabel100;
        public DevExpress.XtraReports.UI.XRLabel xrLabel101;
        public DevExpress.XtraReports.UI.XRLabel xrLabel5;
        /// <summary>
        /// nomineeOneHeader and guardianOneHeader are two separate bands. Hiding or moving one has
        /// no effect on the other, so a layout that keeps a nominee with its guardian has to treat
        /// both bands.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand nomineeOneHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand guardianOneHeader;
        /// <summary>
        /// Each first-nominee field (ctxtNm1*, txtNominee1_*) has a first-guardian counterpart
        /// (ctxtNmG1*, txtGuardian1_*) for address lines, city, state, pin, country, phone numbers,
        /// email and VID. The pairs are declared next to each other, so reordering declarations can
        /// separate them without any effect on output.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel txtNominee1_RelationShip;
        public DevExpress.XtraReports.UI.XRLabel xrLabel15;
        public DevExpress.XtraReports.UI.XRLabel xrLabel6;
        public DevExpress.XtraReports.UI.XRLabel txtNominee1_Name;
        public DevExpress.XtraReports.UI.XRLabel xrLabel9;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian1_Name;
        public DevExpress.XtraReports.UI.XRLabel xrLabel13;
        public DevExpress.XtraReports.UI.XRLabel xrLabel71;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Country;
        public DevExpress.XtraReports.UI.XRLabel xrLabel73;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Country;
        public DevExpress.XtraReports.UI.XRLabel xrLabel67;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Pin;
        public DevExpress.XtraReports.UI.XRLabel xrLabel69;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1GPin;
        public DevExpress.XtraReports.UI.XRLabel xrLabel59;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1State;
        public DevExpress.XtraReports.UI.XRLabel xrLabel61;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1State;
        public DevExpress.XtraReports.UI.XRLabel xrLabel51;
        public DevExpress.XtraReports.UI.XRLabel txtNominee1_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel53;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian1_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel45;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel49;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel39;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel41;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel28;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Addr1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel32;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Addr1;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian1_DOB;
        public DevExpress.XtraReports.UI.XRLabel xrLabel18;
        public DevExpress.XtraReports.UI.XRLabel xrLabel77;
        public DevExpress.XtraReports.UI.XRLabel xrLabel78;
        public DevExpress.XtraReports.UI.XRLabel xrLabel80;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Mobile;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Tel;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Email;
        public DevExpress.XtraReports.UI.XRLabel xrLabel88;
        public DevExpress.XtraReports.UI.XRLabel xrLabel90;
        public DevExpress.XtraReports.UI.XRLabel xrLabel95;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Mobile;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Tel;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Email;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1VID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel107;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1VID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel109;
        public DevExpress.XtraReports.UI.XRLabel xrLabel111;
        private DevExpress.XtraReports.UI.GroupHeaderBand nomineeTwoHeader;
        private DevExpress.XtraReports.UI.GroupHeaderBand guardianTwoHeader;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2EmailId;
        public DevExpress.XtraReports.UI.XRLabel xrLabel115;
        public DevExpress.XtraReports.UI.XRLabel txtNominee2_Name;
        public DevExpress.XtraReports.UI.XRLabel xrLabel117;
        public DevExpress.XtraReports.UI.XRLabel xrLabel118;
        public DevExpress.XtraReports.UI.XRLabel txtNominee2_RelationShip;
        public DevExpress.XtraReports.UI.XRLabel txtNominee2_DOB;
        public DevExpress.XtraReports.UI.XRLabel xrLabel122;
        public DevExpress.XtraReports.UI.XRLabel xrLabel127;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian2_DOB;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2Addr1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel130;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Addr1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel132;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel134;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel136;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel138;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel140;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian2_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel142;
        public DevExpress.XtraReports.UI.XRLabel txtNominee2_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel144;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Gstate;
        public DevExpress.XtraReports.UI.XRLabel xrLabel146;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2State;
        public DevExpress.XtraReports.UI.XRLabel xrLabel148;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GPin;
        public DevExpress.XtraReports.UI.XRLabel xrLabel150;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Pincode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel152;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GCountry;
        public DevExpress.XtraReports.UI.XRLabel xrLabel154;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Country;
        public DevExpress.XtraReports.UI.XRLabel xrLabel156;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GEmail;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GTele;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GMobile;
        public DevExpress.XtraReports.UI.XRLabel xrLabel160;
        public DevExpress.XtraReports.UI.XRLabel xrLabel161;
        public DevExpress.XtraReports.UI.XRLabel xrLabel162;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian2_Name;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Tele;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Mobile;
        public DevExpress.XtraReports.UI.XRLabel xrLabel166;
        public DevExpress.XtraReports.UI.XRLabel xrLabel167;
        public DevExpress.XtraReports.UI.XRLabel xrLabel168;
        public DevExpress.XtraReports.UI.XRLabel xrLabel169;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2VID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel171;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2GVID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel187;
        public DevExpress.XtraReports.UI.XRLabel xrLabel188;
        /// <summary>
        /// The third-nominee labels (ctxtNm3*, ctxtNmG3*, txtNominee3_*, txtGuardian3_*) follow the
        /// same pattern as the first two sets, including share percentage, VID, contact and address
        /// fields.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3SharePerc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel191;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3VID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel193;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3VID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel195;
        public DevExpress.XtraReports.UI.XRLabel xrLabel196;
        public DevExpress.XtraReports.UI.XRLabel xrLabel197;
        public DevExpress.XtraReports.UI.XRLabel xrLabel199;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Mobile;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Tele;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian3_Name;
        public DevExpress.XtraReports.UI.XRLabel xrLabel227;
        public DevExpress.XtraReports.UI.XRLabel xrLabel229;
        public DevExpress.XtraReports.UI.XRLabel xrLabel230;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Mobile;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Tele;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Email;
        public DevExpress.XtraReports.UI.XRLabel xrLabel234;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Country;
        public DevExpress.XtraReports.UI.XRLabel xrLabel256;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Country;
        public DevExpress.XtraReports.UI.XRLabel xrLabel258;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Pin;
        public DevExpress.XtraReports.UI.XRLabel xrLabel260;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Pin;
        public DevExpress.XtraReports.UI.XRLabel xrLabel262;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3State;
        public DevExpress.XtraReports.UI.XRLabel xrLabel264;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3State;
        public DevExpress.XtraReports.UI.XRLabel xrLabel266;
        public DevExpress.XtraReports.UI.XRLabel txtNominee3_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel268;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian3_City;
        public DevExpress.XtraReports.UI.XRLabel xrLabel270;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel272;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Addr3;
        public DevExpress.XtraReports.UI.XRLabel xrLabel274;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel276;
        public DevExpress.XtraReports.UI.XRLabel xrLabel278;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Addr1;
        public DevExpress.XtraReports.UI.XRLabel xrLabel280;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Addr1;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian3_DOB;
        public DevExpress.XtraReports.UI.XRLabel xrLabel283;
        public DevExpress.XtraReports.UI.XRLabel xrLabel284;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian3_PAN;
        public DevExpress.XtraReports.UI.XRLabel txtNominee3_PAN;
        public DevExpress.XtraReports.UI.XRLabel xrLabel287;
        public DevExpress.XtraReports.UI.XRLabel xrLabel288;
        public DevExpress.XtraReports.UI.XRLabel txtNominee3_DOB;
        public DevExpress.XtraReports.UI.XRLabel txtNominee3_RelationShip;
        public DevExpress.XtraReports.UI.XRLabel xrLabel292;
        public DevExpress.XtraReports.UI.XRLabel xrLabel293;
        public DevExpress.XtraReports.UI.XRLabel txtNominee3_Name;
        public DevExpress.XtraReports.UI.XRLabel xrLabel295;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Email;
        /// <summary>
        /// txtPANNumber is the second PAN label, separate from ctxtPANNumber near the top; code
        /// that looks up the PAN field by name must use the exact one it means.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel txtPANNumber;
        public DevExpress.XtraReports.UI.XRLabel xrLabel10;
        /// <summary>
        /// panCheckBox is private, so only code of ReKYC2 can set its checked state. An XRCheckBox
        /// can show checked, unchecked or indeterminate.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCheckBox panCheckBox;
        /// <summary>
        /// Ten more group headers, sectionHeaderOne to sectionHeaderTen. Their names carry no order
        /// of their own; their Level values decide where each prints among the 25 group headers.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderOne;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderTwo;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderThree;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderFour;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderFive;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderSix;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderSeven;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderEight;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderNine;
        private DevExpress.XtraReports.UI.GroupHeaderBand sectionHeaderTen;
        /// <summary>
        /// Ten private picture boxes, logoPictureOne to logoPictureTen, each declared beside a
        /// public xrLabelN. Together with logoPicture, that makes eleven picture boxes, and each
        /// renders its own image independently.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureOne;
        public DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureTwo;
        public DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureThree;
        public DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureFour;
        public DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureFive;
        public DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureSix;
        public DevExpress.XtraReports.UI.XRLabel xrLabel58;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureSeven;
        public DevExpress.XtraReports.UI.XRLabel xrLabel116;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureEight;
        public DevExpress.XtraReports.UI.XRLabel xrLabel119;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureNine;
        public DevExpress.XtraReports.UI.XRLabel xrLabel121;
        private DevExpress.XtraReports.UI.XRPictureBox logoPictureTen;
        public DevExpress.XtraReports.UI.XRLabel xrLabel124;
        /// <summary>
        /// The xrOld* fields (xrOldBankname, xrOldBankacno, xrOldBankactype, xrOldBankifsc,
        /// xrOldBankmicr, xrOldnameasperbank, xrOldBankbradd) repeat the current bank set, while
        /// keeping their own names and casing.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand oldBankHeader;
        public DevExpress.XtraReports.UI.XRLabel xrLabel297;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankname;
        public DevExpress.XtraReports.UI.XRLabel xrLabel291;
        public DevExpress.XtraReports.UI.XRLabel xrLabel125;
        public DevExpress.XtraReports.UI.XRLabel xrLabel128;
        public DevExpress.XtraReports.UI.XRLabel xrLabel141;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankacno;
        public DevExpress.XtraReports.UI.XRLabel xrLabel163;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankactype;
        public DevExpress.XtraReports.UI.XRLabel xrLabel267;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankifsc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel282;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankmicr;
        public DevExpress.XtraReports.UI.XRLabel xrOldnameasperbank;
        public DevExpress.XtraReports.UI.XRLabel xrOldBankbradd;
        public DevExpress.XtraReports.UI.XRLabel xrLabel29;
        /// <summary>
        /// UID, verification flag, residual code and proof labels extend the first nominee and
        /// guardian set, still as Nm1/NmG1 pairs.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1UID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel40;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1UID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel47;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Verificationflag;
        public DevExpress.XtraReports.UI.XRLabel xrLabel129;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1GVerificationflag;
        public DevExpress.XtraReports.UI.XRLabel xrLabel44;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Residualcode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel50;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1Residualcode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel143;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1Proof;
        /// <summary>
        /// ctxtNmG2Verificatonflag and ctxtNm2Verificationflag are spelled differently, so a text
        /// search on one spelling finds only one of the pair.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2Verificatonflag;
        public DevExpress.XtraReports.UI.XRLabel xrLabel135;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2UID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel269;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2UID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel273;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Residualcode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel277;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2Residualcode;
        public DevExpress.XtraReports.UI.XRLabel xrLabel281;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Verificationflag;
        public DevExpress.XtraReports.UI.XRLabel xrLabel286;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Proof;
        public DevExpress.XtraReports.UI.XRLabel xrLabel301;
        public DevExpress.XtraReports.UI.XRLabel xrLabel275;
        public DevExpress.XtraReports.UI.XRLabel xrLabel14;
        /// <summary>
        /// C# names are case-sensitive: ctxtNmG3SharePerc, ctxtNmG1shareperc and ctxtNm2Shareperc
        /// each use different casing and must be written exactly as declared.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3SharePerc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel145;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3UID;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3UID;
        public DevExpress.XtraReports.UI.XRLabel xrLabel153;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Residual;
        public DevExpress.XtraReports.UI.XRLabel xrLabel157;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Residual;
        public DevExpress.XtraReports.UI.XRLabel xrLabel159;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Verificationflag;
        public DevExpress.XtraReports.UI.XRLabel xrLabel165;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3Verificationflag;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3Proof;
        public DevExpress.XtraReports.UI.XRLabel xrLabel114;
        /// <summary>
        /// ctxtNm3G3Addr2 is named differently from the Nm3/NmG3 pattern of its neighbours; it is
        /// still an ordinary public XRLabel.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNm3G3Addr2;
        public DevExpress.XtraReports.UI.XRLabel xrLabel25;
        /// <summary>
        /// The PAN labels for the first two nominees and guardians, txtNominee1_PAN,
        /// txtGuardian1_PAN, txtNominee2_PAN and txtGuardian2_PAN, are declared here, far from the
        /// third set's PAN labels declared earlier.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel txtNominee1_PAN;
        public DevExpress.XtraReports.UI.XRLabel xrLabel26;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian1_PAN;
        public DevExpress.XtraReports.UI.XRLabel xrLabel113;
        /// <summary>
        /// The share percentage labels for each nominee and guardian display only the text they are
        /// given. Nothing in these fields adds the percentages up or checks them against each
        /// other.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1SharePerc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel33;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG1shareperc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel137;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm1GRelationwithNom;
        public DevExpress.XtraReports.UI.XRLabel txtNominee1_DOB;
        public DevExpress.XtraReports.UI.XRLabel xrLabel186;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG3RelationshipwithNominee;
        public DevExpress.XtraReports.UI.XRLabel xrLabel123;
        public DevExpress.XtraReports.UI.XRLabel txtNominee2_PAN;
        public DevExpress.XtraReports.UI.XRLabel xrLabel126;
        public DevExpress.XtraReports.UI.XRLabel txtGuardian2_PAN;
        public DevExpress.XtraReports.UI.XRLabel xrLabel184;
        public DevExpress.XtraReports.UI.XRLabel ctxtNm2Shareperc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel7;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2shareperc;
        public DevExpress.XtraReports.UI.XRLabel xrLabel298;
        public DevExpress.XtraReports.UI.XRLabel ctxtNmG2RelationwithNominee;
        public DevExpress.XtraReports.UI.XRLabel xrLabel66;
        /// <summary>
        /// ctxtDefaultBank and ctxtDefaultDP are two separate public labels, set independently of
        /// the bank and DP labels declared earlier.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel ctxtDefaultBank;
        public DevExpress.XtraReports.UI.XRLabel ctxtDefaultDP;
        /// <summary>
        /// xrLabel12 and xrLabel60 are the last two public labels declared. Like every XRLabel
        /// field here, they hold null until class code assigns them.
        /// </summary>
        public DevExpress.XtraReports.UI.XRLabel xrLabel12;
        public DevExpress.XtraReports.UI.XRLabel xrLabel60;
    }
}
