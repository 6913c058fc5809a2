/*
 * Runs ZendaDor service calls with the Firm, Year, Branch, Client and Data values imported from
 * StartAndLoginTests through the static using. Each test pins the exact string the call returns in
 * the test environment, so any change to a method's return format breaks these assertions. Most
 * calls come back with a fixed error text or an empty-table text there. One test writes a file
 * beside the test assembly before deleting it. Encryption is checked only as a round trip.
 */
using System;
using System.IO;
using Xunit;
using static ZendaDor.Tests.StartAndLoginTests;

namespace ZendaDor.Tests
{
    // Jobs J21-J37: client master, mobile/e-mail change, re-KYC, reference lookups, chat, IPV,
    // family accounts, referrals, research, eKYC form and review, verification, DigiLocker,
    // account closure, file delete, encryption.
    public class ClientAndKycTests
    {
        [Fact]
        public void ClientMasterWithoutALiveSessionCannotLogTheActivity()
        {
            // The whole return text is compared, including the trailing ~Mobile~ segment after the
            // message, so the separator layout is part of what is checked.
            Assert.Equal("Error#Error while making Activity Log entry, kindly retry!~Mobile~", new ZendaDor().getClientMaster(Firm, Year, Branch, Client, Data));
        }

        [Fact]
        public void DuplicateMobileCheckWithoutALiveSessionIsRefused()
        {
            // The refusal comes back as the bare word ERROR, not as the ER| plus method name form
            // that the referral and research calls use.
            Assert.Equal("ERROR", new ZendaDor().CheckDuplicateMobile(1, Firm, Year, Branch, Client, Data, "9000000001"));
        }

        [Fact]
        public void ESignDetailsNameTheFileAndTheClient()
        {
            // There are two spaces before the client id, and the expected text must match
            // character for character.
            Assert.Equal("File Name provided Is : f.pdf & Client Id is  : C001", new ZendaDor().UpdateEsignbdet(Firm, Year, Branch, Data, 1, "D1", Client, "R1", "AADHAAR", "f.pdf", "info", false));
        }

        [Fact]
        public void BankMasterComesBackAsAnEmptyJsonTable()
        {
            // An empty result is a status word, then two quote characters, then an empty JSON
            // array: here Yes followed by ""[].
            Assert.Equal("Yes\"\"[]", new ZendaDor().getBankmasterdetails(Firm, Year, Branch, Data, "HDFC"));
        }

        [Fact]
        public void ChatDetailsComeBackAsAnEmptyJsonTable()
        {
            // Chat uses 10: as its status prefix in place of Yes or OK, ahead of the same
            // empty-table suffix.
            Assert.Equal("10:\"\"[]", new ZendaDor().getChatDetails(Client, 1, "ALL", Firm, Year, Branch, Data));
        }

        [Fact]
        public void InPersonVerificationStatusWithoutALiveSessionReportsTheServerConnection()
        {
            Assert.Equal("SERVERCONNECTION", new ZendaDor().IPVStatus(Client, Firm, Year, Branch, Data));
        }

        [Fact]
        public void FamilyBalanceNamesItselfWhenItFindsNothing()
        {
            // When nothing is found, the method's own name is returned as the text.
            Assert.Equal("getRealFamilyBalance", new ZendaDor().getRealFamilyBalance(Firm, Year, Branch, Data, Client, "31 Mar 25", 1, 0, 1, "", 1));
        }

        [Fact]
        public void ReferralDetailsWithoutALiveSessionAreAnError()
        {
            // This error takes the form ER| followed by the method name.
            Assert.Equal("ER|getreferraldetails", new ZendaDor().getreferraldetails(Firm, Year, Branch, Data, Client));
        }

        [Fact]
        public void ResearchAndCircularsWithoutALiveSessionAreAnError()
        {
            Assert.Equal("ER|getResearchdetails", new ZendaDor().getResearchdetails(Firm, Year, Branch, Data, Client));
            // Unlike getResearchdetails, the circular lookup reports its failure as the bare word
            // ERROR.
            Assert.Equal("ERROR", new ZendaDor().getCirculardocument(Data, "lduser", "ldpassword", Firm, Year, Branch, Client, "c1.PDF", "1"));
        }

        [Fact]
        public void EmailAndMobileNotHeldByAnotherFamilyAreAccepted()
        {
            Assert.Equal("OK", new ZendaDor().ValidateEmailMobileFamily(1, "F1", "ABCDE1234F", "E", "c@example.com", "SELF"));
        }

        [Fact]
        public void KycCheckDetailsAreReportedAsSaved()
        {
            Assert.Equal("OKDetails Updated Successfully", new ZendaDor().UpdateKYCCheckDetails(Firm, Year, Branch, Data, 2, "F1", "ABCDE1234F", "01/01/1980", "N", "N", "", "SELF", "SELF", "Y", "x", "", "", "Chennai", "Y", "Y", "Y", "N"));
        }

        [Fact]
        public void RejectionDetailsAreSaved()
        {
            Assert.Equal("OK", new ZendaDor().UpdateRejectionDetails(1, "F1", "photo unclear"));
        }

        [Fact]
        public void AddressTypesComeBackAsAnEmptyJsonTable()
        {
            Assert.Equal("OK\"\"[]", new ZendaDor().getAddresstype(Firm, Year, Branch, Data));
        }

        [Fact]
        public void OfflinePanCheckReportsTheUnreachablePanService()
        {
            // The exact unreachable-endpoint message is compared, so this test depends on nothing
            // listening for the NDML PAN service where it runs.
            Assert.Equal("ZendaDor Error : There was no endpoint listening for the NDML PAN service.", new ZendaDor().VerifyPanNumber("ABCDE1234F", "9000000001", "OFFLINE", "01/01/1980", Data));
        }

        [Fact]
        public void DigiLockerRequestReportsTheUnreachableService()
        {
            // Failure is reported as NO| followed by the connection error text.
            Assert.Equal("NO|Unable to connect to the remote server", new ZendaDor().getDigilockerKYCrequest(Firm, Year, Branch, Data, "ID1", "F1"));
        }

        [Fact]
        public void AccountClosureRequestIsTakenWithoutHoldings()
        {
            Assert.Equal("OK", new ZendaDor().updatecloseaccount(1, Firm, Year, Branch, Data, "1208160000000001", "", Client, "N", "N", "N", "PC", "U1", "AADHAAR", "ID1", "1"));
        }

        [Fact]
        public void DeletingAFileRemovesItFromTheKraReports()
        {
            // The folder sits beside the test assembly, and CreateDirectory leaves an existing
            // folder as it is.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports_KRA");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "kra.pdf"), "x");

            // The path passed in names a different folder, yet the Reports_KRA copy is the one
            // removed. This shows that only the file-name part is used to find the file.
            Assert.Equal("OK", new ZendaDor().Deletefile("../elsewhere/kra.pdf"));
            Assert.False(File.Exists(Path.Combine(folder, "kra.pdf")));
        }

        [Fact]
        public void DecryptingAnEncryptedValueGivesItBack()
        {
            ZendaDor service = new ZendaDor();
            // Only the round trip is checked. The cipher text itself is never compared.
            Assert.Equal("Hello123", service.getDecryptvalue(service.getEncryptvalue("Hello123")));
        }

        [Fact]
        public void OcrWithoutADocumentTypeIsReadAsAPanCardAndReportsTheMissingImage()
        {
            // A null document type must not fail on the null itself. The missing image is reported
            // through a plain Exception that carries this message.
            Exception error = Assert.Throws<Exception>(() => new ZendaDor().GetOCRResult("F1", "missing.jpg", null));
            Assert.Equal("Image Not Found.", error.Message);
        }
    }
}
