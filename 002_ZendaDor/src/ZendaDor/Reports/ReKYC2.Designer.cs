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
	using ZendaDor;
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
                        txtAnnualIncome.Text = string.Format("{0:#,0.00}", Convert.ToDouble(Info[16]));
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
                        switch (addressInfo[7])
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
                        txtCorRefID.Text = addressInfo[8];
                        txtCorIssueDate.Text = addressInfo[9];
                        txtCorExpiryDate.Text = addressInfo[10];                        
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
                        switch (perInfo[7])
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
                        txtPerRefID .Text = perInfo[8];
                        txtPerIssueDate.Text = perInfo[9];
                        txtPerExpiryDate.Text = perInfo[10];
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
                        isDefaultBank = bankInfo.Length >= 13 ? Convert.ToString(bankInfo[12]) : "0";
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
                        this.xrLabel8.Text = dematInfo[7];
                        ctxtDefaultDP.Text = Convert.ToString(dematInfo[6]);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "|" + ex.StackTrace);
            }
        }
    }
}
