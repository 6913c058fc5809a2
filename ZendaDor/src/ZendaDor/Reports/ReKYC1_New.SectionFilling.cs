/*
 * Fills the address, FATCA, bank, depository, personal and contact boxes of the KYC report as it
 * prints. Each PrintOnPage handler reads one packed value from a source cell and splits it on one
 * shared separator. Empty entries are kept, so every field stays at a fixed index. The handler
 * then copies fields by position into the labels of its section. A section is filled only when the
 * split yields at least as many parts as that section indexes; otherwise its labels keep the text
 * they already had. The handlers write to separate controls and share no other state, and Dispose
 * releases the designer's components container.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;

namespace ZendaDor.Reports
{
    public partial class ReKYC1_New : ReportBase
    {
        /// <summary>
        /// Fills the correspondence and permanent address blocks from two packed values with the
        /// same layout. Indexes 0 to 6 hold three address lines, city, pin code, state and country.
        /// Index 7 holds a proof code that is mapped to display text, and indexes 8 to 10 hold the
        /// proof reference, issue date and expiry date. The two halves are independent, so one
        /// address can be filled while the other is skipped for being too short.
        /// </summary>
        private void XrLabel222_PrintOnPage(object sender, PrintEventArgs e)
        {
            // Convert.ToString turns a null cell value into an empty string, so Split still works.
            // An empty string splits into a single empty part, which then fails the length check
            // below.
            var corAddress = Convert.ToString(tcCorAddress.Value);
            // StringSplitOptions.None keeps empty fields. An address with a blank third line
            // therefore still puts the city at index 3 instead of shifting it left to index 2.
            var corParts = corAddress.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            // Seven parts is the minimum because indexes 0 to 6 are read directly. The proof
            // fields from index 7 on are optional and are read with ElementAtOrDefault.
            if (corParts.Length >= 7)
            {
                txtCorpAdd1.Text = corParts[0];
                txtCorpAdd2.Text = corParts[1];
                txtCorpAdd3.Text = corParts[2];
                txtCorpCity.Text = corParts[3];
                txtCorpPinCode.Text = corParts[4];
                txtCorpState.Text = corParts[5];
                txtCorpCountry.Text = corParts[6];
                // ElementAtOrDefault returns null instead of throwing when the value has exactly
                // seven parts. An address without a proof code is still printed.
                var corProofCode = corParts.ElementAtOrDefault(7);
                // Each known proof code is compared with case-sensitive string equality and
                // replaced by its display text. A code that matches none of the branches leaves
                // txtCorProff unchanged.
                if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(3676))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73375);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(64911))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73392);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65094))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73423);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65273))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73464);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65458))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73523);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73325))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73584);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73330))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73623);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73335))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73646);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73340))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73723);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73345))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73752);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73350))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73785);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73355))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73802);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73360))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73936);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73365))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73979);
                }
                else if (corProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73370))
                {
                    txtCorProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(74008);
                }
                // The proof reference, issue date and expiry date follow the proof code at indexes
                // 8 to 10. They are copied as raw text, without parsing or date formatting; a box
                // whose field is missing keeps its text.
                txtCorRefID.Text = corParts.ElementAtOrDefault(8) ?? txtCorRefID.Text;
                txtCorIssueDate.Text = corParts.ElementAtOrDefault(9) ?? txtCorIssueDate.Text;
                txtCorExpiryDate.Text = corParts.ElementAtOrDefault(10) ?? txtCorExpiryDate.Text;

            }

            // The permanent address goes through the same steps as the correspondence address,
            // with the same separator, minimum of seven parts and proof code table, but writes to
            // the txtPer boxes.
            var perAddress = Convert.ToString(tcPerAddress.Value);
            var perParts = perAddress.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            if (perParts.Length >= 7)
            {
                txtPerAdd1.Text = perParts[0];
                txtPerAdd2.Text = perParts[1];
                txtPerAdd3.Text = perParts[2];
                txtPerCity.Text = perParts[3];
                txtPerPinCode.Text = perParts[4];
                txtPerState.Text = perParts[5];
                txtPerCountry.Text = perParts[6];
                // Null when the permanent value has only seven parts, so the proof box below keeps
                // its current text.
                var perProofCode = perParts.ElementAtOrDefault(7);
                if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(3676))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73375);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(64911))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73392);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65094))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73423);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65273))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73464);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(65458))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73523);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73325))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73584);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73330))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73623);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73335))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73646);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73340))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73723);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73345))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73752);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73350))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73785);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73355))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73802);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73360))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73936);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73365))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73979);
                }
                else if (perProofCode == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73370))
                {
                    txtPerProff.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(74008);
                }
                // The ?? keeps each box's current text when the value stops before that index. For
                // example, a value of nine parts has indexes 0 to 8, so it sets the reference
                // while both date boxes stay as they were.
                txtPerRefID.Text = perParts.ElementAtOrDefault(8) ?? txtPerRefID.Text;
                txtPerIssueDate.Text = perParts.ElementAtOrDefault(9) ?? txtPerIssueDate.Text;
                txtPerExpiryDate.Text = perParts.ElementAtOrDefault(10) ?? txtPerExpiryDate.Text;
            }

        }

        /// <summary>
        /// Fills the FATCA block with residence, country and city of birth, net worth and net worth
        /// date, taken from indexes 1 to 5 of the packed value.
        /// </summary>
        private void XrLabel202_PrintOnPage(object sender, PrintEventArgs e)
        {
            var fatcaText = Convert.ToString(tcFatcaDetails.Value);
            var fatcaData = fatcaText;
            var fatcaParts = fatcaData.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            // Six parts are needed because index 5 is the highest read; with fewer, the whole
            // block is skipped rather than partly filled.
            if (fatcaParts.Length >= 6)
            {
                tcFatcaReidence.Text = fatcaParts[1];
                tcFatcaCountryOfBirth.Text = fatcaParts[2];
                tcFatcaCityOfBirth.Text = fatcaParts[3];
                double netWorth;
                // double.TryParse uses the current culture. When the net worth parses, as "250000"
                // would, it is printed through the format string. When it does not, for example an
                // empty field or plain text, the raw field is shown unchanged.
                txtFatcaNetWorth.Text = double.TryParse(fatcaParts[4], out netWorth)
                    ? string.Format(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(73105), netWorth)
                    : fatcaParts[4];
                tdFatcaNetWorthDate.Text = fatcaParts[5];
            }            
        }

        /// <summary>
        /// Fills the bank block, txtBankName through txtChequeName, from indexes 1 to 7 of the
        /// packed bank value, copied as text.
        /// </summary>
        private void XrLabel244_PrintOnPage(object sender, PrintEventArgs e)
        {
            var bankText = Convert.ToString(tcBankDetails.Value);
            var bankData = bankText;
            
            var bankParts = bankData.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            // Eight parts are needed because index 7 is the highest read. A value of seven parts
            // leaves every bank box untouched.
            if (bankParts.Length >= 8)
            {
                txtBankName.Text = bankParts[1];
                txtMCRCode.Text = bankParts[2];
                txtIFSCCode.Text = bankParts[3];
                txtBranchAddress.Text = bankParts[4];
                txtAccountNo.Text = bankParts[5];
                txtAccountType.Text = bankParts[6];
                txtChequeName.Text = bankParts[7];
            }
        }

        /// <summary>
        /// Fills the depository block with DP code, DP ID and name as per demat from the first
        /// three parts; any further parts are ignored.
        /// </summary>
        private void XrLabel249_PrintOnPage(object sender, PrintEventArgs e)
        {
            var dpText = Convert.ToString(tcDPDetails.Value);
            var dpData = dpText;
            
            var dpParts = dpData.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            // Three parts are the minimum because index 2 is read directly; with fewer, the three
            // boxes keep their text.
            if (dpParts.Length >= 3)
            {                
                txtDPCode.Text = dpParts[0];
                txtDPID.Text = dpParts[1];
                txtNameAsPerDemat.Text = dpParts[2];
            }
        }

        /// <summary>
        /// Fills date of birth, Aadhar number, education, internet trading flag and the two fee
        /// boxes from indexes 0 to 5. Each is copied as text, so the date of birth appears exactly
        /// as stored.
        /// </summary>
        private void XrLabel243_PrintOnPage(object sender, PrintEventArgs e)
        {
            var personalText = Convert.ToString(tcPersonalDetails.Value);
            var personalData = personalText;
            
            var personalParts = personalData.Split(new[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) }, StringSplitOptions.None);
            // Six parts are needed because index 5 is the highest read.
            if (personalParts.Length >= 6)
            {
                txtDOB.Text = personalParts[0];
                txtAadharNo.Text = personalParts[1];
                txtEducation.Text = personalParts[2];
                txtInternetTradingFLAG.Text = personalParts[3];
                txtDPFess.Text = personalParts[4];
                txtIBTFees.Text = personalParts[5];
            }
        }

        /// <summary>
        /// Copies the mobile number held in lcMobileNo and the family mobile cell value into their
        /// labels without splitting. A null cell value prints as an empty string.
        /// </summary>
        private void XrLabel253_PrintOnPage(object sender, PrintEventArgs e)
        {
            xrLabel248.Text = lcMobileNo;
            txtMobileFamily.Text = Convert.ToString(tcMobileFamily.Value);
        }

        /// <summary>
        /// Copies the family email cell, the email held in lcEmailId and the e-confirmation flag
        /// cell into their labels. Nothing is split or parsed, and a null cell value becomes an
        /// empty string.
        /// </summary>
        private void XrLabel238_PrintOnPage(object sender, PrintEventArgs e)
        {
            txtEmailFamily.Text = Convert.ToString(tcEmailFamily.Value);
            txtEmailID.Text = lcEmailId;
            txtEConfirmationFLAG.Text = Convert.ToString(tcEConfirmationFlag.Value);
        }

        /// <summary>
        /// Follows the designer disposal pattern. The components container is disposed only on an
        /// explicit Dispose call, where disposing is true, and only when it exists. base.Dispose
        /// runs last so ReportBase can release its own resources after the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
