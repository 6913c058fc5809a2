/*
 * Fills the nominee and guardian section of the ReKYC2 report from packed text while the report
 * prints. A print event handler checks a yes/no report parameter and splits HolderNominee11 into
 * '|'-separated nominee records. It splits each record into '~'-separated fields and reads the
 * first field as a slot number 1, 2 or 3. That number picks which set of label controls receives
 * the other fields, each read from a fixed position. Guardian controls for a slot are filled only
 * when that record's guardian flag is "Yes", and a proof code is turned into a display label; any
 * exception is rethrown as a plain Exception carrying the original message and stack trace.
 */
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using Model;
using System;
using System.Drawing.Printing;

namespace ZendaDor.Reports {
    public partial class ReKYC2 : ReportBase {

        /// <summary>
        /// Runs as a print event handler, so controls get their text just before the band renders.
        /// It only reads report members and sets control text and visibility. Nothing here clears
        /// controls, so they keep whatever text they already had in two cases: a slot with no
        /// matching record, and every control when the parameter is not "Yes".
        /// </summary>
        private void PopulateNomineeFields(object sender, PrintEventArgs e) {
            try {
                // The parameter is compared as text, so the section is filled only when its value
                // converts to exactly "Yes". A null value converts to an empty string and skips
                // everything.
                if (Convert.ToString(feeParamSix.Value) == "Yes") {
                    // The checkbox starts from HolderNominee1, but any record for slot 1 later
                    // sets it to true regardless of that flag.
                    panCheckBox.Checked = (HolderNominee1 == "Yes" ? true : false);

                    // Records are separated by '|', e.g. "1~...|2~..." gives two records. Empty
                    // pieces, such as the one after a trailing '|', are skipped below. A null
                    // HolderNominee11 makes this call throw, and the catch at the end rethrows it.
                    string[] s1 = HolderNominee11.Split('|');
                    if (s1.Length > 0) {
                        // Records are handled in their stored order, so when two records carry the
                        // same slot number the later one overwrites the controls the earlier one
                        // filled.
                        for (int i = 0; i <= s1.Length - 1; i++) {
                            string s2 = s1[i];
                            // Blank or whitespace-only records are skipped, so stray separators
                            // never reach the integer parse of field 0.
                            if (!string.IsNullOrWhiteSpace(s2)) {
                                // Fields are read by fixed position up to index 57, so each record
                                // needs at least 58 '~'-separated fields. A shorter record throws
                                // IndexOutOfRangeException, which also stops every later record
                                // from being processed.
                                string[] _valuess = s2.Split('~');
                                if (_valuess.Length > 0) {
                                    // Field 0 is the slot number, parsed with Convert.ToInt32, so
                                    // non-numeric or empty text throws FormatException. Values
                                    // other than 1, 2 and 3 fall through every branch, and the
                                    // record is ignored.
                                    if (Convert.ToInt32(_valuess[0]) == 1) {
                                        panCheckBox.Checked = true;
                                        // The display name is field 5, a space, field 1, then
                                        // field 44 wrapped in spaces when not blank, then field
                                        // 45. With fields 5, 1, 44, 45 as "A", "B", "", "D" this
                                        // gives "A B D"; with field 44 as "C" it gives "A B C D".
                                        // Slots 2 and 3 use the same layout.
                                        txtNominee1_Name.Text = Convert.ToString(_valuess[5]) + " " + Convert.ToString(_valuess[1]) + (string.IsNullOrWhiteSpace(_valuess[44]) ? " " : " " + Convert.ToString(_valuess[44]) + " ") + Convert.ToString(_valuess[45]);
                                        txtNominee1_RelationShip.Text = Convert.ToString(_valuess[2]);
                                        txtNominee1_PAN.Text = Convert.ToString(_valuess[3]);
                                        txtNominee1_DOB.Text = Convert.ToString(_valuess[4]);
                                        ctxtNm1Addr1.Text = Convert.ToString(_valuess[6]);
                                        ctxtNm1Addr2.Text = Convert.ToString(_valuess[7]);
                                        ctxtNm1Addr3.Text = Convert.ToString(_valuess[8]);
                                        txtNominee1_City.Text = Convert.ToString(_valuess[9]);
                                        ctxtNm1Pin.Text = Convert.ToString(_valuess[10]);
                                        ctxtNm1Country.Text = Convert.ToString(_valuess[11]);
                                        ctxtNm1Tel.Text = Convert.ToString(_valuess[12]);
                                        // Mobile comes from field 16 and state from field 18,
                                        // while fields 13 to 15, 17 and 19 are not shown anywhere
                                        // on the report.
                                        ctxtNm1Mobile.Text = Convert.ToString(_valuess[16]);
                                        ctxtNm1State.Text = Convert.ToString(_valuess[18]);
                                        ctxtNm1Email.Text = Convert.ToString(_valuess[21]);
                                        ctxtNm1VID.Text = Convert.ToString(_valuess[22]);
                                        // The share percentage is copied as text with no parsing,
                                        // so its formatting is exactly what the record holds.
                                        ctxtNm1SharePerc.Text = Convert.ToString(_valuess[23]);
                                        ctxtNm1Residualcode.Text = Convert.ToString(_valuess[47]);
                                        ctxtNm1UID.Text = Convert.ToString(_valuess[48]);
                                        ctxtNm1Verificationflag.Text = Convert.ToString(_valuess[49]);
                                        // Field 20 is the guardian flag, and only the exact text
                                        // "Yes" fills the guardian controls. Any other value
                                        // leaves them as they were.
                                        if (Convert.ToString(_valuess[20]) == "Yes") {
                                            // The guardian name uses the same layout with fields
                                            // 27, 24, 50 and 51. Slot 1 builds it even when field
                                            // 24 is blank, so fields "X", "", "", "" give "X"
                                            // followed by two spaces.
                                            txtGuardian1_Name.Text = Convert.ToString(_valuess[27]) + " " + Convert.ToString(_valuess[24]) + (string.IsNullOrWhiteSpace(_valuess[50]) ? " " : " " + Convert.ToString(_valuess[50]) + " ") + Convert.ToString(_valuess[51]);
                                            txtGuardian1_PAN.Text = Convert.ToString(_valuess[25]);
                                            txtGuardian1_DOB.Text = Convert.ToString(_valuess[26]);
                                            ctxtNmG1Addr1.Text = Convert.ToString(_valuess[28]);
                                            ctxtNmG1Addr2.Text = Convert.ToString(_valuess[29]);
                                            ctxtNmG1Addr3.Text = Convert.ToString(_valuess[30]);
                                            txtGuardian1_City.Text = Convert.ToString(_valuess[31]);
                                            ctxtNm1GPin.Text = Convert.ToString(_valuess[32]);
                                            ctxtNmG1Country.Text = Convert.ToString(_valuess[33]);
                                            ctxtNmG1Tel.Text = Convert.ToString(_valuess[34]);
                                            // Guardian fields skip positions 35 to 37, 39 and 41
                                            // in the same way the nominee fields skip some
                                            // positions.
                                            ctxtNmG1Mobile.Text = Convert.ToString(_valuess[38]);
                                            ctxtNmG1State.Text = Convert.ToString(_valuess[40]);
                                            ctxtNmG1Email.Text = Convert.ToString(_valuess[42]);
                                            ctxtNmG1VID.Text = Convert.ToString(_valuess[43]);
                                            ctxtNm1GRelationwithNom.Text = Convert.ToString(_valuess[52]);
                                            ctxtNmG1Residualcode.Text = Convert.ToString(_valuess[53]);
                                            ctxtNmG1shareperc.Text = Convert.ToString(_valuess[54]);
                                            ctxtNmG1UID.Text = Convert.ToString(_valuess[55]);
                                            ctxtNm1GVerificationflag.Text = Convert.ToString(_valuess[56]);
                                        }
                                        // Field 57 names the proof document. Four exact,
                                        // case-sensitive values map to option labels 1 to 4, and
                                        // any other value leaves the proof control unchanged.
                                        if (Convert.ToString(_valuess[57]) == "Proof of Identity") {
                                            ctxtNm1Proof.Text = "POI Option-1";
                                        } else if (Convert.ToString(_valuess[57]) == "poi11111") {
                                            ctxtNm1Proof.Text = "POI Option-2";
                                        } else if (Convert.ToString(_valuess[57]) == "eKYCLetter") {
                                            ctxtNm1Proof.Text = "POI Option-3";
                                        } else if (Convert.ToString(_valuess[57]) == "poi22222") {
                                            ctxtNm1Proof.Text = "POI Option-4";
                                        }
                                    } else if (Convert.ToInt32(_valuess[0]) == 2) {
                                        // A slot-2 record makes guardianTwoHeader visible whether
                                        // or not its guardian flag is "Yes", and this happens
                                        // before any field is read, so a later index failure still
                                        // leaves the header shown.
                                        guardianTwoHeader.Visible = true;
                                        txtNominee2_Name.Text = Convert.ToString(_valuess[5]) + " " + Convert.ToString(_valuess[1]) + (string.IsNullOrWhiteSpace(_valuess[44]) ? " " : " " + Convert.ToString(_valuess[44]) + " ") + Convert.ToString(_valuess[45]);
                                        txtNominee2_RelationShip.Text = Convert.ToString(_valuess[2]);
                                        txtNominee2_PAN.Text = Convert.ToString(_valuess[3]);
                                        txtNominee2_DOB.Text = Convert.ToString(_valuess[4]);
                                        ctxtNm2Addr1.Text = Convert.ToString(_valuess[6]);
                                        ctxtNm2Addr2.Text = Convert.ToString(_valuess[7]);
                                        ctxtNm2Addr3.Text = Convert.ToString(_valuess[8]);
                                        txtNominee2_City.Text = Convert.ToString(_valuess[9]);
                                        ctxtNm2Pincode.Text = Convert.ToString(_valuess[10]);
                                        ctxtNm2Country.Text = Convert.ToString(_valuess[11]);
                                        ctxtNm2Tele.Text = Convert.ToString(_valuess[12]);
                                        ctxtNm2Mobile.Text = Convert.ToString(_valuess[16]);
                                        ctxtNm2State.Text = Convert.ToString(_valuess[18]);
                                        ctxtNm2EmailId.Text = Convert.ToString(_valuess[21]);
                                        ctxtNm2VID.Text = Convert.ToString(_valuess[22]);
                                        ctxtNm2Shareperc.Text = Convert.ToString(_valuess[23]);
                                        ctxtNm2Residualcode.Text = Convert.ToString(_valuess[47]);
                                        ctxtNm2UID.Text = Convert.ToString(_valuess[48]);
                                        ctxtNm2Verificationflag.Text = Convert.ToString(_valuess[49]);
                                        if (Convert.ToString(_valuess[20]) == "Yes") {
                                            // Unlike slot 1, the slot-2 guardian name is built
                                            // only when field 24 is not blank. Otherwise the
                                            // control gets a single space, so a guardian flagged
                                            // "Yes" with no field 24 shows an empty-looking name.
                                            txtGuardian2_Name.Text = !string.IsNullOrWhiteSpace(Convert.ToString(_valuess[24])) ? Convert.ToString(_valuess[27]) + " " + Convert.ToString(_valuess[24]) + (string.IsNullOrWhiteSpace(_valuess[50]) ? " " : " " + Convert.ToString(_valuess[50]) + " ") + Convert.ToString(_valuess[51]) : " ";
                                            txtGuardian2_PAN.Text = Convert.ToString(_valuess[25]);
                                            txtGuardian2_DOB.Text = Convert.ToString(_valuess[26]);
                                            ctxtNmG2Addr1.Text = Convert.ToString(_valuess[28]);
                                            ctxtNmG2Addr2.Text = Convert.ToString(_valuess[29]);
                                            ctxtNmG2Addr3.Text = Convert.ToString(_valuess[30]);
                                            txtGuardian2_City.Text = Convert.ToString(_valuess[31]);
                                            ctxtNm2GPin.Text = Convert.ToString(_valuess[32]);
                                            ctxtNm2GCountry.Text = Convert.ToString(_valuess[33]);
                                            ctxtNm2GTele.Text = Convert.ToString(_valuess[34]);
                                            ctxtNm2GMobile.Text = Convert.ToString(_valuess[38]);
                                            ctxtNm2Gstate.Text = Convert.ToString(_valuess[40]);
                                            ctxtNm2GEmail.Text = Convert.ToString(_valuess[42]);
                                            ctxtNm2GVID.Text = Convert.ToString(_valuess[43]);
                                            ctxtNmG2RelationwithNominee.Text = Convert.ToString(_valuess[52]);
                                            ctxtNmG2Residualcode.Text = Convert.ToString(_valuess[53]);
                                            ctxtNmG2shareperc.Text = Convert.ToString(_valuess[54]);
                                            ctxtNmG2UID.Text = Convert.ToString(_valuess[55]);
                                            ctxtNmG2Verificatonflag.Text = Convert.ToString(_valuess[56]);
                                        }
                                        if (Convert.ToString(_valuess[57]) == "Proof of Identity") {
                                            ctxtNm2Proof.Text = "POI Option-1";
                                        } else if (Convert.ToString(_valuess[57]) == "poi11111") {
                                            ctxtNm2Proof.Text = "POI Option-2";
                                        } else if (Convert.ToString(_valuess[57]) == "eKYCLetter") {
                                            ctxtNm2Proof.Text = "POI Option-3";
                                        } else if (Convert.ToString(_valuess[57]) == "poi22222") {
                                            ctxtNm2Proof.Text = "POI Option-4";
                                        }
                                    } else if (Convert.ToInt32(_valuess[0]) == 3) {
                                        // A slot-3 record makes nomineeTwoHeader visible. That
                                        // header is set only in this branch, and never by a slot-2
                                        // record.
                                        nomineeTwoHeader.Visible = true;
                                        txtNominee3_Name.Text = Convert.ToString(_valuess[5]) + " " + Convert.ToString(_valuess[1]) + (string.IsNullOrWhiteSpace(_valuess[44]) ? " " : " " + Convert.ToString(_valuess[44]) + " ") + Convert.ToString(_valuess[45]);
                                        txtNominee3_RelationShip.Text = Convert.ToString(_valuess[2]);
                                        txtNominee3_PAN.Text = Convert.ToString(_valuess[3]);
                                        txtNominee3_DOB.Text = Convert.ToString(_valuess[4]);
                                        ctxtNm3Addr1.Text = Convert.ToString(_valuess[6]);
                                        ctxtNm3Addr2.Text = Convert.ToString(_valuess[7]);
                                        ctxtNm3Addr3.Text = Convert.ToString(_valuess[8]);
                                        txtNominee3_City.Text = Convert.ToString(_valuess[9]);
                                        ctxtNm3Pin.Text = Convert.ToString(_valuess[10]);
                                        ctxtNm3Country.Text = Convert.ToString(_valuess[11]);
                                        ctxtNm3Tele.Text = Convert.ToString(_valuess[12]);
                                        ctxtNm3Mobile.Text = Convert.ToString(_valuess[16]);
                                        ctxtNm3State.Text = Convert.ToString(_valuess[18]);
                                        ctxtNm3Email.Text = Convert.ToString(_valuess[21]);
                                        ctxtNm3VID.Text = Convert.ToString(_valuess[22]);
                                        ctxtNm3SharePerc.Text = Convert.ToString(_valuess[23]);
                                        ctxtNm3Residual.Text = Convert.ToString(_valuess[47]);
                                        ctxtNm3UID.Text = Convert.ToString(_valuess[48]);
                                        ctxtNm3Verificationflag.Text = Convert.ToString(_valuess[49]);
                                        if (Convert.ToString(_valuess[20]) == "Yes") {
                                            // Same blank check on field 24 as slot 2: a blank
                                            // value gives a single space instead of the composed
                                            // name.
                                            txtGuardian3_Name.Text = !string.IsNullOrWhiteSpace(Convert.ToString(_valuess[24])) ? Convert.ToString(_valuess[27]) + " " + Convert.ToString(_valuess[24]) + (string.IsNullOrWhiteSpace(_valuess[50]) ? " " : " " + Convert.ToString(_valuess[50]) + " ") + Convert.ToString(_valuess[51]) : " ";
                                            txtGuardian3_PAN.Text = Convert.ToString(_valuess[25]);
                                            txtGuardian3_DOB.Text = Convert.ToString(_valuess[26]);
                                            ctxtNmG3Addr1.Text = Convert.ToString(_valuess[28]);
                                            // The control names in this block do not all follow
                                            // one pattern, so match each control to its field
                                            // index rather than to its name.
                                            ctxtNm3G3Addr2.Text = Convert.ToString(_valuess[29]);
                                            ctxtNmG3Addr3.Text = Convert.ToString(_valuess[30]);
                                            txtGuardian3_City.Text = Convert.ToString(_valuess[31]);
                                            ctxtNmG3Pin.Text = Convert.ToString(_valuess[32]);
                                            ctxtNmG3Country.Text = Convert.ToString(_valuess[33]);
                                            ctxtNmG3Tele.Text = Convert.ToString(_valuess[34]);
                                            ctxtNmG3Mobile.Text = Convert.ToString(_valuess[38]);
                                            ctxtNmG3State.Text = Convert.ToString(_valuess[40]);
                                            ctxtNmG3Email.Text = Convert.ToString(_valuess[42]);
                                            ctxtNmG3VID.Text = Convert.ToString(_valuess[43]);
                                            ctxtNmG3RelationshipwithNominee.Text = Convert.ToString(_valuess[52]);
                                            ctxtNmG3Residual.Text = Convert.ToString(_valuess[53]);
                                            ctxtNmG3SharePerc.Text = Convert.ToString(_valuess[54]);
                                            ctxtNmG3UID.Text = Convert.ToString(_valuess[55]);
                                            ctxtNmG3Verificationflag.Text = Convert.ToString(_valuess[56]);
                                        }
                                        if (Convert.ToString(_valuess[57]) == "Proof of Identity") {
                                            ctxtNm3Proof.Text = "POI Option-1";
                                        } else if (Convert.ToString(_valuess[57]) == "poi11111") {
                                            ctxtNm3Proof.Text = "POI Option-2";
                                        } else if (Convert.ToString(_valuess[57]) == "eKYCLetter") {
                                            ctxtNm3Proof.Text = "POI Option-3";
                                        } else if (Convert.ToString(_valuess[57]) == "poi22222") {
                                            ctxtNm3Proof.Text = "POI Option-4";
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            } catch (Exception ex) {
                // Any failure, such as a short record, a non-numeric slot or a null input, is
                // rethrown as a plain Exception. Its message is the original message followed
                // directly by "for exception :" and the stack trace. The original exception is not
                // attached as the inner exception, so callers can tell failures apart only by that
                // text.
                throw new Exception(ex.Message + "for exception :" + ex.StackTrace);
            }
        }
    }
}
