/*
 * Checks what each trading and statement call of the ZendaDor service returns when it runs on the
 * empty database with no live session. Each fact builds a fresh ZendaDor and tests its result
 * against a fixed string, a prefix, a substring or an expected exception. The static import
 * supplies the firm, year, branch, data source and client values from the constants of
 * StartAndLoginTests, so changing them there changes every call here. The assembly-wide attribute
 * in that file also makes these facts run one after another with the other test class.
 */
using System;
using Xunit;
using static ZendaDor.Tests.StartAndLoginTests;

namespace ZendaDor.Tests
{
    // Jobs J6-J20: positions, margins, deliveries, ledger, trades, portfolio, tax, contract notes,
    // bill, payments, offers, depository statements, pledge and delivery requests.
    public class TradingAndStatementTests
    {
        [Fact]
        public void NetOutstandingPositionWithoutALiveSessionIsRefused()
        {
            // No fact opens a session for this client first, and the expected result is the bare
            // string ERROR. The offer, pledge and demat delivery calls below expect the same
            // result.
            Assert.Equal("ERROR", new ZendaDor().Netoutstandingposition(1, "", 1, "", 1, 9999999, "01/04/2024", "31/03/2025", 0, 1, 1, "", "", Client, "", 1, "", "", false, Firm, Year, Branch, Data, "Net Outstanding Position"));
        }

        [Fact]
        public void SpanMarginBreakUpCarriesTheBusinessLayersError()
        {
            // Only a substring is checked, so any text around the message may change. The last
            // argument joins firm, client, a password, data source and year with pipes, the same
            // leading layout LD_DataTable is given.
            Assert.Contains("Error#Stop~Error while getting Margin Break Up Details,please contact administrator!~Win", new ZendaDor().getSpanMarginBreakUp("20240401", 1, Client, "Span Margin", Branch, Firm + "|" + Client + "|pw|" + Data + "|" + Year));
        }

        [Fact]
        public void FinalDeliveryOfAClientWithNoTradesIsEmpty()
        {
            // Compared exactly: OK followed by two newlines, so an extra separator or a trailing
            // space fails the test.
            Assert.Equal("OK\n\n", new ZendaDor().NetFinalDelivery(Client, "20240401", Firm, Year, Branch, Data, "Final Delivery"));
        }

        [Fact]
        public void AgeingAcrossTheYearNamesItselfWhenItFindsNothing()
        {
            // When nothing is found, the expected return value is the method's own name;
            // getglobalportfolio below is checked the same way.
            Assert.Equal("getAgeingAcrossYear", new ZendaDor().getAgeingAcrossYear(Firm, "01 Apr 24", Client, Branch, Year, Data));
        }

        [Fact]
        public void TradeListingFindsNoTrades()
        {
            Assert.Equal("DataNotFound", new ZendaDor().displaytrades(Firm, 1, "2024-04-01", Client, "", Branch, Year, Data, "Trades"));
        }

        [Fact]
        public void GlobalPortfolioNamesItselfWhenItFindsNothing()
        {
            // The three dates use the dd MMM yy form, as in the ageing call above.
            Assert.Equal("getglobalportfolio", new ZendaDor().getglobalportfolio(Firm, "01 Apr 24", "31 Mar 25", "01 Apr 24", 1, Client, Branch, Year, Data, "Portfolio", "", 0));
        }

        [Fact]
        public void CapitalGainsStatementFindsNoMatch()
        {
            // The expected value is NM followed by the control character U+0002, compared exactly.
            Assert.Equal("NM\u0002", new ZendaDor().getShortTermLongTerm(Firm, "01/04/2024", "31/03/2025", "Y", 1, Client, Branch, Year, Data, "Short Term Long Term", 0));
        }

        [Fact]
        public void ContractNoteLookupReportsThatNoPaperCameBack()
        {
            // Compared exactly, including the RP before and ROR after the message, so rewording it
            // changes this test.
            Assert.Equal("RPCouldn't retrieve papersROR", new ZendaDor().getDigitalContractsLookup(Firm, Client, "01/04/2024", "31/03/2025", "Contract Notes", Year, Branch, Data));
        }

        [Fact]
        public void ClientBillWithoutVoucherDetailsSendsTheClientToSupport()
        {
            Assert.Equal("Voucher details are not available. Please contact our support team.", new ZendaDor().getClientBill(Firm, "lduser", "ldpassword", Data, Year, Branch, Client, "V1", "NSE", "N", 1, "01/04/2024", 1, "Client Bill"));
        }

        [Fact]
        public void PaymentGatewayDetailsFailWithTheirErrorCode()
        {
            // The expected string ends with a space and is compared exactly.
            Assert.Equal("ErrCode : 008 Error In RAZORPAY ", new ZendaDor().getRazorPayDetails(Client, Firm, Year, Branch, Data));
        }

        [Fact]
        public void OfferForBuyCompanyListWithoutALiveSessionIsRefused()
        {
            Assert.Equal("ERROR", new ZendaDor().getCompanyListable(Firm, Client, "Offer For Buy", Data, Year, Branch));
        }

        [Fact]
        public void CdslHoldingStatementCannotReadTheDepositoryLogin()
        {
            // Only the ER~ prefix is fixed; whatever follows it may vary.
            Assert.StartsWith("ER~", new ZendaDor().GetClientHoldingReport("lduser", "ldpassword", 1, "01/04/2024", false, Client, Year, false, "Holding", "31/03/2025"));
        }

        [Fact]
        public void NsdlHoldingStatementCannotReadTheDepositoryLogin()
        {
            // Unlike the other facts, this one expects an ArgumentException to escape from the
            // call rather than an error string.
            Assert.Throws<ArgumentException>(() => new ZendaDor().ClientWiseHolding("lduser", "ldpassword", Data, "01/04/2024", "01/04/2024", false, false, Branch, "", "", "", "", "", "", Client, Client, 1, 0, Year, "MOBILE", false, false, ""));
        }

        [Fact]
        public void PledgeWithoutALiveSessionIsRefused()
        {
            Assert.Equal("ERROR", new ZendaDor().getpoatomarginpledge(Firm, Year, Branch, Data, "01/04/2024", Client, "", "01/04/2024", "", "", 1));
        }

        [Fact]
        public void DematDeliveryRequestWithoutALiveSessionIsRefused()
        {
            Assert.Equal("ERROR", new ZendaDor().SaveDematdelrequest(Firm, Year, Branch, Data, Client, "01/04/2024", "INE000000001~10"));
        }

        [Fact]
        public void CdslStatementsOfAnUnknownClientAreRefused()
        {
            // Both CDSL statements pass an empty user and password and expect the same 80~~
            // result, compared exactly.
            Assert.Equal("80~~", new ZendaDor().GetClientTransactionReport("", "", 1, "20240401", "20240430", Client, Year, false, "Transaction"));
            Assert.Equal("80~~", new ZendaDor().GetCDSLFinancialStatement("", "", 1, "20240401", "20240430", Client, Year, false, "Financial Statement"));
        }
    }
}
