namespace ZendaDor.Reports
{
    using System;
    using System.Drawing.Printing;
    using System.Linq;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.Utils;
    using System.Windows.Forms;
	using Model;
	using SolvoRa.Report;
	using TelteZa;

    partial class ReKYC2
    {
        void FillClientDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (feeParamFive.Value.ToString() == "0")
                {
                    logoPictureThree.Visible = true;
                    String InfoString = Convert.ToString(companyNameParam.Value);
                    String[] Info = InfoString.Split('|');
                    if (Info.Length >= 17)
                    {
                        txtClientName.Text = Info[0].ToUpper();
                        if (Info[4] == "Non Resident Indian")
                        {
                            txtResidentialStatus.Text = "Y";
                        }
                        else if (Info[4] == "Resident Indian") {
                            txtResidentialStatus.Text = "X";
                        }
                        else if (Info[4] == "Foreign Citizen")
                        {
                            txtResidentialStatus.Text = "F";
                        }

                        txtGender.Text = string.IsNullOrWhiteSpace(Info[5]) ? "" : Info[5] == "Male" ? "M" : Info[5] == "Female" ? "F" : "TG";
                        txtMaritialStatus.Text = Info[6];
                        txtClientNationality.Text = !string.IsNullOrWhiteSpace(Info[8]) ? Info[8] == "Indian" ? "IN" : "NR" : "";
                        txtMoherName.Text =Info[12] + "|" + Info[13];
                        txtFatherSpouseName.Text = Info[11] + "|" + Info[7];
                        txtOccupation.Text = Info[15];
                        txtAnnualIncome.Text = string.IsNullOrWhiteSpace(Info[16]) ? "" : string.Format("{0:#,0.00}", Convert.ToDouble(Info[16]));
                        txtPANNumber.Text = this.strClientPanNumber;
                    }
                    

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        void FillAddressDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (feeParamEight.Value.ToString() == "0" || feeParamSeven.Value.ToString() == "0")
                {
                    String AddInfo = Convert.ToString(nomineeParamOne.Value);
                    String[] addressInfo = AddInfo.Split('|');
                    if (addressInfo.Length >= 7)
                    {
                        txtCorpAdd1.Text = addressInfo[0];
                        txtCorpAdd2.Text = addressInfo[1];
                        txtCorpAdd3.Text = addressInfo[2];
                        txtCorpCity.Text = addressInfo[3];
                        txtCorpPinCode.Text = addressInfo[4];
                        txtCorpState.Text = addressInfo[5];
                        txtCorpCountry.Text = addressInfo[6];
                        switch (addressInfo.ElementAtOrDefault(7))
                        {
                            case "Passport":
                                txtCorProff.Text = "1";
                                break;
                            case "Election ID card":
                                txtCorProff.Text = "2";
                                break;
                            case "Driving License":
                                txtCorProff.Text = "3";
                                break;
                            case "PAN card":
                                txtCorProff.Text = "4";
                                break;
							
							case "Voter's Identity Card":
                                txtCorProff.Text = "5";
                                break;
                            case "Job card issued by NREGA duly signed by an officer of the State Government":
                                txtCorProff.Text = "6";
                                break;
                            case "Letter issued by the National Population Register containing details of name and address":
                                txtCorProff.Text = "7";
                                break;
                            case "Letter from employer":
                                txtCorProff.Text = "8";
                                break;
                            case "Aadhar UID":
                                txtCorProff.Text = "9";
                                break;
                            case "Letter Issued By The General Provident Fund Commissioner":
                                txtCorProff.Text = "11";
                                break;
                            case "Proof Of Possession Of Aadhaar":
                                txtCorProff.Text = "12";
                                break;
                            case "Letter Issued By NPR Containing Details Of Name And Addres":
                                txtCorProff.Text = "13";
                                break;
                            case "Others":
                                txtCorProff.Text = "Others";
                                break;
                        }
                        txtCorRefID.Text = addressInfo.ElementAtOrDefault(8) ?? txtCorRefID.Text;
                        txtCorIssueDate.Text = addressInfo.ElementAtOrDefault(9) ?? txtCorIssueDate.Text;
                        txtCorExpiryDate.Text = addressInfo.ElementAtOrDefault(10) ?? txtCorExpiryDate.Text;
                    }

                    String PerInfo = Convert.ToString(nomineeParamTwo.Value);
                    String[] perInfo = PerInfo.Split('|');
                    if (perInfo.Length >= 7)
                    {                        
                        txtPerAdd1.Text = perInfo[0];
                        txtPerAdd2.Text = perInfo[1];
                        txtPerAdd3.Text = perInfo[2];
                        txtPerCity.Text = perInfo[3];
                        txtPerPinCode.Text = perInfo[4];
                        txtPerState.Text = perInfo[5];
                        txtPerCountry.Text = perInfo[6];
                        switch (perInfo.ElementAtOrDefault(7))
                        {
                            case "Passport":
                                txtPerProff.Text = "1";
                                break;
                            case "Election ID card":
                                txtPerProff.Text = "2";
                                break;
                            case "Driving License":
                                txtPerProff.Text = "3";
                                break;
                            case "PAN card":
                                txtPerProff.Text = "4";
                                break;
							case "Voter's Identity Card":
                                txtPerProff.Text = "5";
                                break;
                            case "Job card issued by NREGA duly signed by an officer of the State Government":
                                txtPerProff.Text = "6";
                                break;
                            case "Letter issued by the National Population Register containing details of name and address":
                                txtPerProff.Text = "7";
                                break;
                            case "Letter from employer":
                                txtPerProff.Text = "8";
                                break;
                            case "Aadhar UID":
                                txtPerProff.Text = "9";
                                break;
                            case "Letter Issued By The General Provident Fund Commissioner":
                                txtPerProff.Text = "11";
                                break;
                            case "Proof Of Possession Of Aadhaar":
                                txtPerProff.Text = "12";
                                break;
                            case "Letter Issued By NPR Containing Details Of Name And Addres":
                                txtPerProff.Text = "13";
                                break;
                            case "Others":
                                txtPerProff.Text = "Others";
                                break;
                        }
                        txtPerRefID .Text = perInfo.ElementAtOrDefault(8) ?? txtPerRefID.Text;
                        txtPerIssueDate.Text = perInfo.ElementAtOrDefault(9) ?? txtPerIssueDate.Text;
                        txtPerExpiryDate.Text = perInfo.ElementAtOrDefault(10) ?? txtPerExpiryDate.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        void FillFatcaDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (this.iFatcaPresent == 1)
                {
                    String FatcaDetail = Convert.ToString(nomineeParamThree.Value);
                    String[] Fatca = FatcaDetail.Split('|');
                    if (Fatca.Length >= 6)
                    {                        
                        xrLabel101.Text = Fatca[0];
                        tcFatcaReidence.Text = Fatca[1];
                        tcFatcaCountryOfBirth.Text = Fatca[2];
                        tcFatcaCityOfBirth.Text = Fatca[3];
                        txtFatcaNetWorth.Text = string.Format("{0:#,0.00}", Convert.ToDouble(Fatca[4]));
                        tdFatcaNetWorthDate.Text = Fatca[5];
                    }
                    
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        void FillBankDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (feeParamTwelve.Value.ToString() == "0")
                {
                    String BankInfo = Convert.ToString(nomineeParamFour.Value);
                    String[] bankInfo = BankInfo.Split('|');
                    if (bankInfo.Length >= 8)
                    {
                        txtBankName.Text = bankInfo[1];
                        txtMCRCode.Text = bankInfo[2];
                        txtIFSCCode.Text = bankInfo[3];
                        txtBranchAddress.Text = bankInfo[4];
                        txtAccountNo.Text = bankInfo[5];
                        txtAccountType.Text = bankInfo[6];
                        txtChequeName.Text = bankInfo[7];
                        isDefaultBank = bankInfo.Length >= 13 ? bankInfo[12] : "0";
                    }                   

                    if (isDefaultBank == "1")
                    {
                        xrLabel4.Text = "Details of default bank account for receiving redemption/dividend payout";
                        ctxtDefaultBank.Text = "1";
                    }
                    else
                    {
                        ctxtDefaultBank.Text ="0";
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        void FillOldBankDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (OldBankDetails != null) {
                    if (OldBankDetails.Rows.Count > 0) {
                        this.xrOldBankacno.Text = Convert.ToString(OldBankDetails.Rows[0]["OldAccNo"]);
                        this.xrOldBankactype.Text = Convert.ToString(OldBankDetails.Rows[0]["OldAccType"]);
                        this.xrOldBankname.Text = Convert.ToString(OldBankDetails.Rows[0]["OldBankBranch"]);
                        this.xrOldBankifsc.Text = Convert.ToString(OldBankDetails.Rows[0]["OldIFSCCode"]);
                        this.xrOldBankmicr.Text = Convert.ToString(OldBankDetails.Rows[0]["OldMICRCode"]);
                        this.xrOldnameasperbank.Text = Convert.ToString(OldBankDetails.Rows[0]["BankchequeName"]);
                        this.xrOldBankbradd.Text = Convert.ToString(OldBankDetails.Rows[0]["BankAddress"]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        void FillDematDetails(object Sender, PrintEventArgs e)
        {
            try
            {
                if (feeParamThirteen.Value.ToString() == "0")
                {
                    String DematInfo = Convert.ToString(nomineeParamFive.Value);
                    String[] dematInfo = DematInfo.Split('|');
                    if (dematInfo.Length >= 3)
                    {
                        txtDPCode.Text = dematInfo[0];
                        txtDPID.Text = dematInfo[1];
                        txtNameAsPerDemat.Text = dematInfo[2];
                        this.xrLabel8.Text = dematInfo.ElementAtOrDefault(7) ?? this.xrLabel8.Text;
                        ctxtDefaultDP.Text = dematInfo.ElementAtOrDefault(6) ?? ctxtDefaultDP.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The values the constructor hands to the fill handlers.
        /// </summary>
        private string strClientPanNumber;
        private System.Data.DataTable OldBankDetails;
        private string HolderNominee1;
        private string HolderNominee11;
        private int iFatcaPresent;
        private string isDefaultBank;

        /// <summary>
        /// Re-KYC change form. The caller sets the summaries and update flags as parameters by
        /// name; the PAN, the old bank rows and the nominee records come in here.
        /// </summary>
        public ReKYC2(System.IO.MemoryStream str, string lcCompanydetails, string tcMobile, string tcEmail, string tcCamspanvalidation, string tcPannumber, string tcdepositoryID, string tcdpname, bool tbShowcams, System.Data.DataTable tblBank, string tcEsigncoordinator, string tcNomineedetails, string tcNomineeopted, string tcNomineeOptout)
        {
            InitializeComponent();
            RequestParameters = false;
            strClientPanNumber = tcPannumber;
            OldBankDetails = tblBank;
            iFatcaPresent = tbShowcams ? 1 : 0;
            HolderNominee1 = tcNomineeopted;
            HolderNominee11 = tcNomineedetails;
            // The logo is shown only when company details are present, as in the other re-KYC forms.
            if (!string.IsNullOrWhiteSpace(lcCompanydetails) && str != null && str.Length > 0)
                logoPicture.Image = System.Drawing.Image.FromStream(str);
        }

        /// <summary>
        /// Each section is a group header that prints once, outermost first (higher Level), and
        /// is filled by its handler from the parameters just before it prints.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageHeaderBand = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.logoPicture = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ctxtCompanyName = new DevExpress.XtraReports.UI.XRLabel();
            this.tcCompanyName = new DevExpress.XtraReports.Parameters.Parameter();
            this.clientCodeHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.clientDetailsHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.addressHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.bankDetailsHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.oldBankHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.dematDetailsHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.fatcaHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.nomineeOneHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.guardianOneHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.guardianTwoHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.nomineeTwoHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.txtClientCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtDPID2 = new DevExpress.XtraReports.UI.XRLabel();
            this.logoPictureThree = new DevExpress.XtraReports.UI.XRPictureBox();
            this.txtClientName = new DevExpress.XtraReports.UI.XRLabel();
            this.txtResidentialStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGender = new DevExpress.XtraReports.UI.XRLabel();
            this.txtMaritialStatus = new DevExpress.XtraReports.UI.XRLabel();
            this.txtClientNationality = new DevExpress.XtraReports.UI.XRLabel();
            this.txtMoherName = new DevExpress.XtraReports.UI.XRLabel();
            this.txtFatherSpouseName = new DevExpress.XtraReports.UI.XRLabel();
            this.txtOccupation = new DevExpress.XtraReports.UI.XRLabel();
            this.txtAnnualIncome = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPANNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpAdd1 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpAdd2 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpAdd3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpCity = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpPinCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpState = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorpCountry = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorProff = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorRefID = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorIssueDate = new DevExpress.XtraReports.UI.XRLabel();
            this.txtCorExpiryDate = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerAdd1 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerAdd2 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerAdd3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerCity = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerPinCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerState = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerCountry = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerProff = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerRefID = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerIssueDate = new DevExpress.XtraReports.UI.XRLabel();
            this.txtPerExpiryDate = new DevExpress.XtraReports.UI.XRLabel();
            this.txtBankName = new DevExpress.XtraReports.UI.XRLabel();
            this.txtMCRCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtIFSCCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtBranchAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.txtAccountNo = new DevExpress.XtraReports.UI.XRLabel();
            this.txtAccountType = new DevExpress.XtraReports.UI.XRLabel();
            this.txtChequeName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtDefaultBank = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankacno = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankactype = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankname = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankifsc = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankmicr = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldnameasperbank = new DevExpress.XtraReports.UI.XRLabel();
            this.xrOldBankbradd = new DevExpress.XtraReports.UI.XRLabel();
            this.txtDPCode = new DevExpress.XtraReports.UI.XRLabel();
            this.txtDPID = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNameAsPerDemat = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtDefaultDP = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel101 = new DevExpress.XtraReports.UI.XRLabel();
            this.tcFatcaReidence = new DevExpress.XtraReports.UI.XRLabel();
            this.tcFatcaCountryOfBirth = new DevExpress.XtraReports.UI.XRLabel();
            this.tcFatcaCityOfBirth = new DevExpress.XtraReports.UI.XRLabel();
            this.txtFatcaNetWorth = new DevExpress.XtraReports.UI.XRLabel();
            this.tdFatcaNetWorthDate = new DevExpress.XtraReports.UI.XRLabel();
            this.panCheckBox = new DevExpress.XtraReports.UI.XRCheckBox();
            this.txtNominee1_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee1_RelationShip = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee1_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee1_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee1_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Pin = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Country = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Tel = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Mobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1State = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Email = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1VID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1SharePerc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Residualcode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Verificationflag = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1Proof = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian1_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian1_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian1_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian1_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1GPin = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Country = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Tel = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Mobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1State = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Email = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1VID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1GRelationwithNom = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1Residualcode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1shareperc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG1UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm1GVerificationflag = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee2_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee2_RelationShip = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee2_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee2_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee2_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Pincode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Country = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Tele = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Mobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2State = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2EmailId = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2VID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Shareperc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Residualcode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Verificationflag = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian2_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian2_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian2_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian2_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GPin = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GCountry = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GTele = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GMobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Gstate = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GEmail = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2GVID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2RelationwithNominee = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2Residualcode = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2shareperc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG2Verificatonflag = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm2Proof = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee3_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee3_RelationShip = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee3_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee3_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtNominee3_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Pin = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Country = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Tele = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Mobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3State = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Email = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3VID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3SharePerc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Residual = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Verificationflag = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian3_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian3_PAN = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian3_DOB = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Addr1 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3G3Addr2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Addr3 = new DevExpress.XtraReports.UI.XRLabel();
            this.txtGuardian3_City = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Pin = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Country = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Tele = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Mobile = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3State = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Email = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3VID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3RelationshipwithNominee = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Residual = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3SharePerc = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3UID = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNmG3Verificationflag = new DevExpress.XtraReports.UI.XRLabel();
            this.ctxtNm3Proof = new DevExpress.XtraReports.UI.XRLabel();
            this.companyNameParam = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamFive = new DevExpress.XtraReports.Parameters.Parameter();
            this.nomineeParamOne = new DevExpress.XtraReports.Parameters.Parameter();
            this.nomineeParamTwo = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamSeven = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamEight = new DevExpress.XtraReports.Parameters.Parameter();
            this.nomineeParamThree = new DevExpress.XtraReports.Parameters.Parameter();
            this.nomineeParamFour = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamTwelve = new DevExpress.XtraReports.Parameters.Parameter();
            this.nomineeParamFive = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamThirteen = new DevExpress.XtraReports.Parameters.Parameter();
            this.feeParamSix = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderBand
            // 
            this.pageHeaderBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.logoPicture,
            this.ctxtCompanyName});
            this.pageHeaderBand.Name = "pageHeaderBand";
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.ctxtCompanyName.Name = "ctxtCompanyName";
            this.ctxtCompanyName.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding(this.tcCompanyName, "Text", string.Empty));
            this.tcCompanyName.Name = "tcCompanyName";
            this.tcCompanyName.Visible = false;
            this.Parameters.Add(this.tcCompanyName);
            // 
            // clientCodeHeader
            // 
            this.clientCodeHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtClientCode,
            this.txtDPID2});
            this.clientCodeHeader.Level = 20;
            this.clientCodeHeader.Name = "clientCodeHeader";
            // 
            // clientDetailsHeader
            // 
            this.clientDetailsHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.logoPictureThree,
            this.txtClientName,
            this.txtResidentialStatus,
            this.txtGender,
            this.txtMaritialStatus,
            this.txtClientNationality,
            this.txtMoherName,
            this.txtFatherSpouseName,
            this.txtOccupation,
            this.txtAnnualIncome,
            this.txtPANNumber});
            this.clientDetailsHeader.Level = 19;
            this.clientDetailsHeader.Name = "clientDetailsHeader";
            this.clientDetailsHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillClientDetails);
            // 
            // addressHeader
            // 
            this.addressHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtCorpAdd1,
            this.txtCorpAdd2,
            this.txtCorpAdd3,
            this.txtCorpCity,
            this.txtCorpPinCode,
            this.txtCorpState,
            this.txtCorpCountry,
            this.txtCorProff,
            this.txtCorRefID,
            this.txtCorIssueDate,
            this.txtCorExpiryDate,
            this.txtPerAdd1,
            this.txtPerAdd2,
            this.txtPerAdd3,
            this.txtPerCity,
            this.txtPerPinCode,
            this.txtPerState,
            this.txtPerCountry,
            this.txtPerProff,
            this.txtPerRefID,
            this.txtPerIssueDate,
            this.txtPerExpiryDate});
            this.addressHeader.Level = 18;
            this.addressHeader.Name = "addressHeader";
            this.addressHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillAddressDetails);
            // 
            // bankDetailsHeader
            // 
            this.bankDetailsHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtBankName,
            this.txtMCRCode,
            this.txtIFSCCode,
            this.txtBranchAddress,
            this.txtAccountNo,
            this.txtAccountType,
            this.txtChequeName,
            this.xrLabel4,
            this.ctxtDefaultBank});
            this.bankDetailsHeader.Level = 17;
            this.bankDetailsHeader.Name = "bankDetailsHeader";
            this.bankDetailsHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillBankDetails);
            // 
            // oldBankHeader
            // 
            this.oldBankHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrOldBankacno,
            this.xrOldBankactype,
            this.xrOldBankname,
            this.xrOldBankifsc,
            this.xrOldBankmicr,
            this.xrOldnameasperbank,
            this.xrOldBankbradd});
            this.oldBankHeader.Level = 16;
            this.oldBankHeader.Name = "oldBankHeader";
            this.oldBankHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillOldBankDetails);
            // 
            // dematDetailsHeader
            // 
            this.dematDetailsHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtDPCode,
            this.txtDPID,
            this.txtNameAsPerDemat,
            this.xrLabel8,
            this.ctxtDefaultDP});
            this.dematDetailsHeader.Level = 15;
            this.dematDetailsHeader.Name = "dematDetailsHeader";
            this.dematDetailsHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillDematDetails);
            // 
            // fatcaHeader
            // 
            this.fatcaHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel101,
            this.tcFatcaReidence,
            this.tcFatcaCountryOfBirth,
            this.tcFatcaCityOfBirth,
            this.txtFatcaNetWorth,
            this.tdFatcaNetWorthDate});
            this.fatcaHeader.Level = 14;
            this.fatcaHeader.Name = "fatcaHeader";
            this.fatcaHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FillFatcaDetails);
            // 
            // nomineeOneHeader
            // 
            this.nomineeOneHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.panCheckBox,
            this.txtNominee1_Name,
            this.txtNominee1_RelationShip,
            this.txtNominee1_PAN,
            this.txtNominee1_DOB,
            this.ctxtNm1Addr1,
            this.ctxtNm1Addr2,
            this.ctxtNm1Addr3,
            this.txtNominee1_City,
            this.ctxtNm1Pin,
            this.ctxtNm1Country,
            this.ctxtNm1Tel,
            this.ctxtNm1Mobile,
            this.ctxtNm1State,
            this.ctxtNm1Email,
            this.ctxtNm1VID,
            this.ctxtNm1SharePerc,
            this.ctxtNm1Residualcode,
            this.ctxtNm1UID,
            this.ctxtNm1Verificationflag,
            this.ctxtNm1Proof});
            this.nomineeOneHeader.Level = 13;
            this.nomineeOneHeader.Name = "nomineeOneHeader";
            this.nomineeOneHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PopulateNomineeFields);
            // 
            // guardianOneHeader
            // 
            this.guardianOneHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtGuardian1_Name,
            this.txtGuardian1_PAN,
            this.txtGuardian1_DOB,
            this.ctxtNmG1Addr1,
            this.ctxtNmG1Addr2,
            this.ctxtNmG1Addr3,
            this.txtGuardian1_City,
            this.ctxtNm1GPin,
            this.ctxtNmG1Country,
            this.ctxtNmG1Tel,
            this.ctxtNmG1Mobile,
            this.ctxtNmG1State,
            this.ctxtNmG1Email,
            this.ctxtNmG1VID,
            this.ctxtNm1GRelationwithNom,
            this.ctxtNmG1Residualcode,
            this.ctxtNmG1shareperc,
            this.ctxtNmG1UID,
            this.ctxtNm1GVerificationflag});
            this.guardianOneHeader.Level = 12;
            this.guardianOneHeader.Name = "guardianOneHeader";
            // 
            // guardianTwoHeader
            // 
            this.guardianTwoHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtNominee2_Name,
            this.txtNominee2_RelationShip,
            this.txtNominee2_PAN,
            this.txtNominee2_DOB,
            this.ctxtNm2Addr1,
            this.ctxtNm2Addr2,
            this.ctxtNm2Addr3,
            this.txtNominee2_City,
            this.ctxtNm2Pincode,
            this.ctxtNm2Country,
            this.ctxtNm2Tele,
            this.ctxtNm2Mobile,
            this.ctxtNm2State,
            this.ctxtNm2EmailId,
            this.ctxtNm2VID,
            this.ctxtNm2Shareperc,
            this.ctxtNm2Residualcode,
            this.ctxtNm2UID,
            this.ctxtNm2Verificationflag,
            this.txtGuardian2_Name,
            this.txtGuardian2_PAN,
            this.txtGuardian2_DOB,
            this.ctxtNmG2Addr1,
            this.ctxtNmG2Addr2,
            this.ctxtNmG2Addr3,
            this.txtGuardian2_City,
            this.ctxtNm2GPin,
            this.ctxtNm2GCountry,
            this.ctxtNm2GTele,
            this.ctxtNm2GMobile,
            this.ctxtNm2Gstate,
            this.ctxtNm2GEmail,
            this.ctxtNm2GVID,
            this.ctxtNmG2RelationwithNominee,
            this.ctxtNmG2Residualcode,
            this.ctxtNmG2shareperc,
            this.ctxtNmG2UID,
            this.ctxtNmG2Verificatonflag,
            this.ctxtNm2Proof});
            this.guardianTwoHeader.Level = 11;
            this.guardianTwoHeader.Name = "guardianTwoHeader";
            this.guardianTwoHeader.Visible = false;
            // 
            // nomineeTwoHeader
            // 
            this.nomineeTwoHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.txtNominee3_Name,
            this.txtNominee3_RelationShip,
            this.txtNominee3_PAN,
            this.txtNominee3_DOB,
            this.ctxtNm3Addr1,
            this.ctxtNm3Addr2,
            this.ctxtNm3Addr3,
            this.txtNominee3_City,
            this.ctxtNm3Pin,
            this.ctxtNm3Country,
            this.ctxtNm3Tele,
            this.ctxtNm3Mobile,
            this.ctxtNm3State,
            this.ctxtNm3Email,
            this.ctxtNm3VID,
            this.ctxtNm3SharePerc,
            this.ctxtNm3Residual,
            this.ctxtNm3UID,
            this.ctxtNm3Verificationflag,
            this.txtGuardian3_Name,
            this.txtGuardian3_PAN,
            this.txtGuardian3_DOB,
            this.ctxtNmG3Addr1,
            this.ctxtNm3G3Addr2,
            this.ctxtNmG3Addr3,
            this.txtGuardian3_City,
            this.ctxtNmG3Pin,
            this.ctxtNmG3Country,
            this.ctxtNmG3Tele,
            this.ctxtNmG3Mobile,
            this.ctxtNmG3State,
            this.ctxtNmG3Email,
            this.ctxtNmG3VID,
            this.ctxtNmG3RelationshipwithNominee,
            this.ctxtNmG3Residual,
            this.ctxtNmG3SharePerc,
            this.ctxtNmG3UID,
            this.ctxtNmG3Verificationflag,
            this.ctxtNm3Proof});
            this.nomineeTwoHeader.Level = 10;
            this.nomineeTwoHeader.Name = "nomineeTwoHeader";
            this.nomineeTwoHeader.Visible = false;
            this.txtClientCode.Name = "txtClientCode";
            this.txtDPID2.Name = "txtDPID2";
            this.logoPictureThree.Name = "logoPictureThree";
            this.txtClientName.Name = "txtClientName";
            this.txtResidentialStatus.Name = "txtResidentialStatus";
            this.txtGender.Name = "txtGender";
            this.txtMaritialStatus.Name = "txtMaritialStatus";
            this.txtClientNationality.Name = "txtClientNationality";
            this.txtMoherName.Name = "txtMoherName";
            this.txtFatherSpouseName.Name = "txtFatherSpouseName";
            this.txtOccupation.Name = "txtOccupation";
            this.txtAnnualIncome.Name = "txtAnnualIncome";
            this.txtPANNumber.Name = "txtPANNumber";
            this.txtCorpAdd1.Name = "txtCorpAdd1";
            this.txtCorpAdd2.Name = "txtCorpAdd2";
            this.txtCorpAdd3.Name = "txtCorpAdd3";
            this.txtCorpCity.Name = "txtCorpCity";
            this.txtCorpPinCode.Name = "txtCorpPinCode";
            this.txtCorpState.Name = "txtCorpState";
            this.txtCorpCountry.Name = "txtCorpCountry";
            this.txtCorProff.Name = "txtCorProff";
            this.txtCorRefID.Name = "txtCorRefID";
            this.txtCorIssueDate.Name = "txtCorIssueDate";
            this.txtCorExpiryDate.Name = "txtCorExpiryDate";
            this.txtPerAdd1.Name = "txtPerAdd1";
            this.txtPerAdd2.Name = "txtPerAdd2";
            this.txtPerAdd3.Name = "txtPerAdd3";
            this.txtPerCity.Name = "txtPerCity";
            this.txtPerPinCode.Name = "txtPerPinCode";
            this.txtPerState.Name = "txtPerState";
            this.txtPerCountry.Name = "txtPerCountry";
            this.txtPerProff.Name = "txtPerProff";
            this.txtPerRefID.Name = "txtPerRefID";
            this.txtPerIssueDate.Name = "txtPerIssueDate";
            this.txtPerExpiryDate.Name = "txtPerExpiryDate";
            this.txtBankName.Name = "txtBankName";
            this.txtMCRCode.Name = "txtMCRCode";
            this.txtIFSCCode.Name = "txtIFSCCode";
            this.txtBranchAddress.Name = "txtBranchAddress";
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountType.Name = "txtAccountType";
            this.txtChequeName.Name = "txtChequeName";
            this.xrLabel4.Name = "xrLabel4";
            this.ctxtDefaultBank.Name = "ctxtDefaultBank";
            this.xrOldBankacno.Name = "xrOldBankacno";
            this.xrOldBankactype.Name = "xrOldBankactype";
            this.xrOldBankname.Name = "xrOldBankname";
            this.xrOldBankifsc.Name = "xrOldBankifsc";
            this.xrOldBankmicr.Name = "xrOldBankmicr";
            this.xrOldnameasperbank.Name = "xrOldnameasperbank";
            this.xrOldBankbradd.Name = "xrOldBankbradd";
            this.txtDPCode.Name = "txtDPCode";
            this.txtDPID.Name = "txtDPID";
            this.txtNameAsPerDemat.Name = "txtNameAsPerDemat";
            this.xrLabel8.Name = "xrLabel8";
            this.ctxtDefaultDP.Name = "ctxtDefaultDP";
            this.xrLabel101.Name = "xrLabel101";
            this.tcFatcaReidence.Name = "tcFatcaReidence";
            this.tcFatcaCountryOfBirth.Name = "tcFatcaCountryOfBirth";
            this.tcFatcaCityOfBirth.Name = "tcFatcaCityOfBirth";
            this.txtFatcaNetWorth.Name = "txtFatcaNetWorth";
            this.tdFatcaNetWorthDate.Name = "tdFatcaNetWorthDate";
            this.panCheckBox.Name = "panCheckBox";
            this.txtNominee1_Name.Name = "txtNominee1_Name";
            this.txtNominee1_RelationShip.Name = "txtNominee1_RelationShip";
            this.txtNominee1_PAN.Name = "txtNominee1_PAN";
            this.txtNominee1_DOB.Name = "txtNominee1_DOB";
            this.ctxtNm1Addr1.Name = "ctxtNm1Addr1";
            this.ctxtNm1Addr2.Name = "ctxtNm1Addr2";
            this.ctxtNm1Addr3.Name = "ctxtNm1Addr3";
            this.txtNominee1_City.Name = "txtNominee1_City";
            this.ctxtNm1Pin.Name = "ctxtNm1Pin";
            this.ctxtNm1Country.Name = "ctxtNm1Country";
            this.ctxtNm1Tel.Name = "ctxtNm1Tel";
            this.ctxtNm1Mobile.Name = "ctxtNm1Mobile";
            this.ctxtNm1State.Name = "ctxtNm1State";
            this.ctxtNm1Email.Name = "ctxtNm1Email";
            this.ctxtNm1VID.Name = "ctxtNm1VID";
            this.ctxtNm1SharePerc.Name = "ctxtNm1SharePerc";
            this.ctxtNm1Residualcode.Name = "ctxtNm1Residualcode";
            this.ctxtNm1UID.Name = "ctxtNm1UID";
            this.ctxtNm1Verificationflag.Name = "ctxtNm1Verificationflag";
            this.ctxtNm1Proof.Name = "ctxtNm1Proof";
            this.txtGuardian1_Name.Name = "txtGuardian1_Name";
            this.txtGuardian1_PAN.Name = "txtGuardian1_PAN";
            this.txtGuardian1_DOB.Name = "txtGuardian1_DOB";
            this.ctxtNmG1Addr1.Name = "ctxtNmG1Addr1";
            this.ctxtNmG1Addr2.Name = "ctxtNmG1Addr2";
            this.ctxtNmG1Addr3.Name = "ctxtNmG1Addr3";
            this.txtGuardian1_City.Name = "txtGuardian1_City";
            this.ctxtNm1GPin.Name = "ctxtNm1GPin";
            this.ctxtNmG1Country.Name = "ctxtNmG1Country";
            this.ctxtNmG1Tel.Name = "ctxtNmG1Tel";
            this.ctxtNmG1Mobile.Name = "ctxtNmG1Mobile";
            this.ctxtNmG1State.Name = "ctxtNmG1State";
            this.ctxtNmG1Email.Name = "ctxtNmG1Email";
            this.ctxtNmG1VID.Name = "ctxtNmG1VID";
            this.ctxtNm1GRelationwithNom.Name = "ctxtNm1GRelationwithNom";
            this.ctxtNmG1Residualcode.Name = "ctxtNmG1Residualcode";
            this.ctxtNmG1shareperc.Name = "ctxtNmG1shareperc";
            this.ctxtNmG1UID.Name = "ctxtNmG1UID";
            this.ctxtNm1GVerificationflag.Name = "ctxtNm1GVerificationflag";
            this.txtNominee2_Name.Name = "txtNominee2_Name";
            this.txtNominee2_RelationShip.Name = "txtNominee2_RelationShip";
            this.txtNominee2_PAN.Name = "txtNominee2_PAN";
            this.txtNominee2_DOB.Name = "txtNominee2_DOB";
            this.ctxtNm2Addr1.Name = "ctxtNm2Addr1";
            this.ctxtNm2Addr2.Name = "ctxtNm2Addr2";
            this.ctxtNm2Addr3.Name = "ctxtNm2Addr3";
            this.txtNominee2_City.Name = "txtNominee2_City";
            this.ctxtNm2Pincode.Name = "ctxtNm2Pincode";
            this.ctxtNm2Country.Name = "ctxtNm2Country";
            this.ctxtNm2Tele.Name = "ctxtNm2Tele";
            this.ctxtNm2Mobile.Name = "ctxtNm2Mobile";
            this.ctxtNm2State.Name = "ctxtNm2State";
            this.ctxtNm2EmailId.Name = "ctxtNm2EmailId";
            this.ctxtNm2VID.Name = "ctxtNm2VID";
            this.ctxtNm2Shareperc.Name = "ctxtNm2Shareperc";
            this.ctxtNm2Residualcode.Name = "ctxtNm2Residualcode";
            this.ctxtNm2UID.Name = "ctxtNm2UID";
            this.ctxtNm2Verificationflag.Name = "ctxtNm2Verificationflag";
            this.txtGuardian2_Name.Name = "txtGuardian2_Name";
            this.txtGuardian2_PAN.Name = "txtGuardian2_PAN";
            this.txtGuardian2_DOB.Name = "txtGuardian2_DOB";
            this.ctxtNmG2Addr1.Name = "ctxtNmG2Addr1";
            this.ctxtNmG2Addr2.Name = "ctxtNmG2Addr2";
            this.ctxtNmG2Addr3.Name = "ctxtNmG2Addr3";
            this.txtGuardian2_City.Name = "txtGuardian2_City";
            this.ctxtNm2GPin.Name = "ctxtNm2GPin";
            this.ctxtNm2GCountry.Name = "ctxtNm2GCountry";
            this.ctxtNm2GTele.Name = "ctxtNm2GTele";
            this.ctxtNm2GMobile.Name = "ctxtNm2GMobile";
            this.ctxtNm2Gstate.Name = "ctxtNm2Gstate";
            this.ctxtNm2GEmail.Name = "ctxtNm2GEmail";
            this.ctxtNm2GVID.Name = "ctxtNm2GVID";
            this.ctxtNmG2RelationwithNominee.Name = "ctxtNmG2RelationwithNominee";
            this.ctxtNmG2Residualcode.Name = "ctxtNmG2Residualcode";
            this.ctxtNmG2shareperc.Name = "ctxtNmG2shareperc";
            this.ctxtNmG2UID.Name = "ctxtNmG2UID";
            this.ctxtNmG2Verificatonflag.Name = "ctxtNmG2Verificatonflag";
            this.ctxtNm2Proof.Name = "ctxtNm2Proof";
            this.txtNominee3_Name.Name = "txtNominee3_Name";
            this.txtNominee3_RelationShip.Name = "txtNominee3_RelationShip";
            this.txtNominee3_PAN.Name = "txtNominee3_PAN";
            this.txtNominee3_DOB.Name = "txtNominee3_DOB";
            this.ctxtNm3Addr1.Name = "ctxtNm3Addr1";
            this.ctxtNm3Addr2.Name = "ctxtNm3Addr2";
            this.ctxtNm3Addr3.Name = "ctxtNm3Addr3";
            this.txtNominee3_City.Name = "txtNominee3_City";
            this.ctxtNm3Pin.Name = "ctxtNm3Pin";
            this.ctxtNm3Country.Name = "ctxtNm3Country";
            this.ctxtNm3Tele.Name = "ctxtNm3Tele";
            this.ctxtNm3Mobile.Name = "ctxtNm3Mobile";
            this.ctxtNm3State.Name = "ctxtNm3State";
            this.ctxtNm3Email.Name = "ctxtNm3Email";
            this.ctxtNm3VID.Name = "ctxtNm3VID";
            this.ctxtNm3SharePerc.Name = "ctxtNm3SharePerc";
            this.ctxtNm3Residual.Name = "ctxtNm3Residual";
            this.ctxtNm3UID.Name = "ctxtNm3UID";
            this.ctxtNm3Verificationflag.Name = "ctxtNm3Verificationflag";
            this.txtGuardian3_Name.Name = "txtGuardian3_Name";
            this.txtGuardian3_PAN.Name = "txtGuardian3_PAN";
            this.txtGuardian3_DOB.Name = "txtGuardian3_DOB";
            this.ctxtNmG3Addr1.Name = "ctxtNmG3Addr1";
            this.ctxtNm3G3Addr2.Name = "ctxtNm3G3Addr2";
            this.ctxtNmG3Addr3.Name = "ctxtNmG3Addr3";
            this.txtGuardian3_City.Name = "txtGuardian3_City";
            this.ctxtNmG3Pin.Name = "ctxtNmG3Pin";
            this.ctxtNmG3Country.Name = "ctxtNmG3Country";
            this.ctxtNmG3Tele.Name = "ctxtNmG3Tele";
            this.ctxtNmG3Mobile.Name = "ctxtNmG3Mobile";
            this.ctxtNmG3State.Name = "ctxtNmG3State";
            this.ctxtNmG3Email.Name = "ctxtNmG3Email";
            this.ctxtNmG3VID.Name = "ctxtNmG3VID";
            this.ctxtNmG3RelationshipwithNominee.Name = "ctxtNmG3RelationshipwithNominee";
            this.ctxtNmG3Residual.Name = "ctxtNmG3Residual";
            this.ctxtNmG3SharePerc.Name = "ctxtNmG3SharePerc";
            this.ctxtNmG3UID.Name = "ctxtNmG3UID";
            this.ctxtNmG3Verificationflag.Name = "ctxtNmG3Verificationflag";
            this.ctxtNm3Proof.Name = "ctxtNm3Proof";
            this.txtClientCode.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding(this.AddParameter("cclientcode"), "Text", string.Empty));
            this.txtDPID2.DataBindings.Add(new DevExpress.XtraReports.UI.XRBinding(this.AddParameter("cdepositoryname"), "Text", string.Empty));
            // 
            // Parameters
            // 
            this.companyNameParam.Name = "ksumary";
            this.companyNameParam.Visible = false;
            this.feeParamFive.Name = "llupdateKYC";
            this.feeParamFive.Visible = false;
            this.nomineeParamOne.Name = "cksumary";
            this.nomineeParamOne.Visible = false;
            this.nomineeParamTwo.Name = "psumary";
            this.nomineeParamTwo.Visible = false;
            this.feeParamSeven.Name = "llupdateperaddress";
            this.feeParamSeven.Visible = false;
            this.feeParamEight.Name = "llupdatecorraddress";
            this.feeParamEight.Visible = false;
            this.nomineeParamThree.Name = "fsumary";
            this.nomineeParamThree.Visible = false;
            this.nomineeParamFour.Name = "bsumary";
            this.nomineeParamFour.Visible = false;
            this.feeParamTwelve.Name = "llupdatebank";
            this.feeParamTwelve.Visible = false;
            this.nomineeParamFive.Name = "dsumary";
            this.nomineeParamFive.Visible = false;
            this.feeParamThirteen.Name = "llupdatedemat";
            this.feeParamThirteen.Visible = false;
            this.feeParamSix.Name = "lmUploadImg";
            this.feeParamSix.Visible = false;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.companyNameParam,
            this.feeParamFive,
            this.nomineeParamOne,
            this.nomineeParamTwo,
            this.feeParamSeven,
            this.feeParamEight,
            this.nomineeParamThree,
            this.nomineeParamFour,
            this.feeParamTwelve,
            this.nomineeParamFive,
            this.feeParamThirteen,
            this.feeParamSix});
            this.AddParameter("llupdatefatca");
            this.AddParameter("llupdatemobile");
            this.AddParameter("llupdateemail");
            this.AddParameter("llupdateotherdetails");
            this.AddParameter("osumary");
            this.AddParameter("cemailfamily");
            this.AddParameter("cmobilefamily");
            this.AddParameter("cemailconfirm");
            this.AddParameter("cconmobile");
            // 
            // ReKYC2
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pageHeaderBand,
            this.clientCodeHeader,
            this.clientDetailsHeader,
            this.addressHeader,
            this.bankDetailsHeader,
            this.oldBankHeader,
            this.dematDetailsHeader,
            this.fatcaHeader,
            this.nomineeOneHeader,
            this.guardianOneHeader,
            this.guardianTwoHeader,
            this.nomineeTwoHeader});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private DevExpress.XtraReports.Parameters.Parameter AddParameter(string name)
        {
            DevExpress.XtraReports.Parameters.Parameter parameter = new DevExpress.XtraReports.Parameters.Parameter();
            parameter.Name = name;
            parameter.Visible = false;
            this.Parameters.Add(parameter);
            return parameter;
        }
    }
}
