/*
 * Checks the building blocks under the service: two AES wrappers and AESUtils, SQL quote escaping
 * reached through reflection, the bllBase and ModelConverters value converters, amount-to-words
 * text, the WCF fault behaviour, and file deletion and settings lookup on TelteZaClass. Several
 * reports are built from hand-made tables, filled by column position or by name. Each is exported
 * to a PDF in the temp folder, and the file's raw text is searched for an expected phrase, so a
 * layout change shows up as a missing string.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LdMobileBOService;
using TelteZa;
using Xunit;

namespace ZendaDor.Tests
{
    // The rules the jobs rest on: encryption, escaping, value converters, a report's handler over
    // its rows, and the fault behaviour of the service.
    public class RuleTests
    {
        [Fact]
        public void BusinessLayerEncryptionRoundTripsAndHidesTheValue()
        {
            EncryptionAlgorithm algorithm = new EncryptionAlgorithm();
            // The plain text holds a pipe and a hash so that separator characters are covered by
            // the round trip.
            string cipher = algorithm.Encrypt<AesManaged>("C001|Secret#1");

            // The first assertion shows the value is actually transformed, and the second shows
            // Decrypt with the same algorithm type restores it.
            Assert.NotEqual("C001|Secret#1", cipher);
            Assert.Equal("C001|Secret#1", algorithm.Decrypt<AesManaged>(cipher));
        }

        [Fact]
        public void ServiceEncryptionRoundTripsAndLeavesBlanksAlone()
        {
            // This is the static nested EncryptionAlgorithm on ZendaDor, a separate wrapper from
            // the instance one tested above.
            string cipher = ZendaDor.EncryptionAlgorithm.Encrypt<AesManaged>("lduser");

            Assert.NotEqual("lduser", cipher);
            Assert.Equal("lduser", ZendaDor.EncryptionAlgorithm.Decrypt<AesManaged>(cipher));
            // A single-space input comes back unchanged rather than encrypted.
            Assert.Equal(" ", ZendaDor.EncryptionAlgorithm.Encrypt<AesManaged>(" "));
        }

        [Fact]
        public void AesUtilsDecryptsWhatAesEncryptedWithTheSameKey()
        {
            // Aes.Create generates a random key and IV for this run, so the test never depends on
            // a fixed key.
            using (Aes aes = Aes.Create())
            {
                byte[] plain = System.Text.Encoding.UTF8.GetBytes("payment reference 42");
                // The encryptor uses the default Aes mode and padding, and the result is Base64
                // encoded, which is the input form AESUtils.Decrypt is given.
                string cipher = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));

                // Decryption must use the same key and IV, and it returns the UTF-8 text.
                Assert.Equal("payment reference 42", AESUtils.Decrypt(cipher, aes.Key, aes.IV));
            }
        }

        [Fact]
        public void SqlLiteralsHaveTheirQuotesDoubled()
        {
            // The escaper is a private static member, so it is reached through reflection with
            // NonPublic and Static binding flags.
            MethodInfo escape = typeof(TelteZaClass).GetMethod("EscapeSqlLiteral", BindingFlags.NonPublic | BindingFlags.Static);

            // Each single quote is doubled. Here two quotes become two pairs.
            Assert.Equal("O''Neil''s", escape.Invoke(null, new object[] { "O'Neil's" }));
            // A null input comes back as null rather than an empty string.
            Assert.Null(escape.Invoke(null, new object[] { null }));
        }

        [Fact]
        public void ValuesPassThroughUnencodedWhenEncodingIsOff()
        {
            TelteZaClass layer = new TelteZaClass();

            // With the layer's default setup, both Encodethestring and Decodethestring return the
            // input unchanged.
            Assert.Equal("C001", layer.Encodethestring("C001"));
            Assert.Equal("C001", layer.Decodethestring("C001"));
        }

        [Fact]
        public void ColumnValueConvertersFallBackInsteadOfThrowing()
        {
            // DBNull and unparsable text both fall back to 0 instead of throwing. Valid numeric
            // text such as 12.5 parses normally.
            Assert.Equal(0, bllBase.Double(DBNull.Value));
            Assert.Equal(0, bllBase.Double("abc"));
            Assert.Equal(12.5, bllBase.Double("12.5"));
            // With the flag false, DBNull becomes a dash. The one-argument form trims surrounding
            // spaces.
            Assert.Equal("-", bllBase.String(DBNull.Value, false));
            Assert.Equal("x", bllBase.String("  x "));
            // StringWithoutTrim still drops the leading space in both cases, yet " ABC " ends as
            // ABC- while the numeric value gains no dash.
            Assert.Equal("123456789", bllBase.StringWithoutTrim(" 123456789", false));
            Assert.Equal("ABC-", bllBase.StringWithoutTrim(" ABC ", false));
            // Blank input counts as N.
            Assert.Equal("N", ModelConverters.ToYN(" "));
            Assert.Equal("05/03/2020", ModelConverters.GetDateInStringFormat("05/03/2020"));
            // Only the two-digit day and month form is passed through. 1/1/2020 yields an empty
            // string.
            Assert.Equal("", ModelConverters.GetDateInStringFormat("1/1/2020"));
        }

        [Fact]
        public void AmountsAreSpelledInRupeesAndPaise()
        {
            // The rupee words and paise words are joined with two spaces before "and", followed by
            // "Paise Only.".
            Assert.Equal("Twelve Thousand Three Hundred Forty Five  and Twenty Five Paise Only.", 12345.25.GetNoInWords());
            // 12345.996 spells the same as 12346, so the amount is rounded to whole paise before
            // the words are built.
            Assert.Equal(12346.0.GetNoInWords(), 12345.996.GetNoInWords());
        }

        [Fact]
        public void DeliveryReportTotalsTheMarketValueOfItsGroup()
        {
            DataTable rows = new DataTable();
            // The report reads its rows by position, so 23 anonymous columns c0 to c22 are enough.
            for (int i = 0; i < 23; i++)
                rows.Columns.Add("c" + i);
            // Column c21 holds each holding's market value: 1510.25 here and 3900 in the next row.
            // They sum to the 5410.25 checked below.
            rows.Rows.Add("1", "x", "EQ", "INFY", "2024-04-25", "F1", "Family One", "10", "4", "0", "10", "O", "D", "2.50", "x", "A1", "RAVI KUMAR", "1208160000123456", "S1", "1", "2024-04-05", "1510.25", "A1");
            rows.Rows.Add("2", "x", "EQ", "TCS", "2024-04-25", "F1", "Family One", "5", "5", "0", "5", "O", "C", "1.00", "x", "A2", "LATA", "1208160000999999", "S1", "0", "2024-04-05", "3900", "A2");
            MemoryStream logo = new MemoryStream();
            new Bitmap(4, 4).Save(logo, ImageFormat.Png);
            // The stream is rewound after saving the 4x4 PNG so the report reads the logo from its
            // start.
            logo.Position = 0;

            Reports.GlobalDeliverySharesRpt report = new Reports.GlobalDeliverySharesRpt(logo, PelriZa.Model.FormTypeName.ShortageDelivery, rows);
            report.Parameters["ReportHeader"].Value = "Sample Broking Ltd.";
            report.Parameters["BillDateValue"].Value = "2024-2025";
            // The address parameter carries three parts joined by <>: the address and two dates.
            report.Parameters["CompanyAddress"].Value = "12 Market Road<>01/04/2024<>31/03/2025";
            report.Parameters["paramSubscriptionlist"].Value = "";
            report.Parameters["paramDebitcreditnoteslist"].Value = "";
            report.Parameters["paramGeneratedBy"].Value = "CDSL/NSDL BACK OFFICE";
            string file = Path.Combine(Path.GetTempPath(), "shortage" + Guid.NewGuid() + ".pdf");
            report.ExportToPdf(file);

            // The total is read from the raw PDF text, so the report must write this phrase
            // unencoded.
            Assert.Contains("Total Market Value (Rs) : 5410.25", File.ReadAllText(file));
        }

        [Fact]
        public void AnExceptionAnOperationLetsOutBecomesAFaultWithItsMessage()
        {
            WCFFaultBehavior behavior = new WCFFaultBehavior();
            // ProvideFault fills the reference passed to it, so it starts as null here.
            Message fault = null;

            behavior.ProvideFault(new InvalidOperationException("no session"), MessageVersion.Soap11, ref fault);

            Assert.True(fault.IsFault);
            // The fault reason text is the exception's message.
            Assert.Equal("no session", MessageFault.CreateFault(fault, int.MaxValue).Reason.GetMatchingTranslation().Text);
            // HandleError returning false leaves the error unmarked as handled.
            Assert.False(behavior.HandleError(new InvalidOperationException()));
        }

        [Fact]
        public void DeletingAFileFallsBackToTheUploadedPdfs()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempPdfUploads");
            Directory.CreateDirectory(folder);
            // The file is placed in TempPdfUploads and not in Reports_KRA, so Deletefile must look
            // there when the first folder has no such file.
            File.WriteAllText(Path.Combine(folder, "upload.pdf"), "x");

            Assert.Equal("OK", new TelteZaClass().Deletefile("upload.pdf"));
            Assert.False(File.Exists(Path.Combine(folder, "upload.pdf")));
        }

        [Fact]
        public void SettingsAskedForAsATableComeBackWithTheirValues()
        {
            DataTable settings;
            // Setting names are passed as one comma-separated string, and the flag false asks for
            // the table form through the out parameter.
            new TelteZaClass().getWebConfigColl("MarginPledge,OTPValidity", false, out settings);

            Assert.Equal(2, settings.Rows.Count);
            // The rows follow the order the names were given, with PARAM_VALUE holding each value.
            Assert.Equal("1", settings.Rows[0]["PARAM_VALUE"]);
            Assert.Equal("10", settings.Rows[1]["PARAM_VALUE"]);
        }

        [Fact]
        public void AnExchangeOptionFilterLosesItsWholeTrailingOr()
        {
            string query;
            // The exchange part of NSE-FO-1001 becomes the ExchangeCode condition, and the
            // trailing semicolon marks the end of the list.
            TelteZaClass.PrepareExchangeOption("CASHCONTNOT", "NSE-FO-1001;", "ClientWise", out query);

            Assert.StartsWith("( (Alias ='CASHCONTNOT' and ExchangeCode='NSE'", query);
            // The query closes on the quote and two parentheses, so no dangling or is left after
            // the last condition.
            Assert.EndsWith("'))", query);
        }

        [Fact]
        public void CashSegmentAmountIsTheDenominationTimesItsPieces()
        {
            DataTable rows = new DataTable();
            foreach (string name in new[] { "segmentDesc", "CashDemoniation", "CashPieces", "CoinDemoniation", "CoinPieces", "NoteDemoniation", "NotePieces",
                "MidSegment", "MidQty", "HighSegment", "HighQty", "SegmentSeq", "LowSegment", "LowQty", "RiskSegment" })
                rows.Columns.Add(name);
            // Each amount is its denomination times its pieces: 500 × 3 = 1500, 10 × 4 = 40, and
            // 2000 × 2 = 4000.
            rows.Rows.Add("Cash", "500", "3", "10", "4", "2000", "2", "M", "1", "H", "1", "1", "L", "1", "R");

            // Only FillCashSegment is exercised. The DataSet passed to the report stays empty.
            var line = new Reports.CashSegmentDetail(new DataSet(), null, "01", "2024-2025", false, false).FillCashSegment(rows)[0];

            Assert.Equal(1500, line.CashAmt);
            Assert.Equal(40, line.CoinAmt);
            Assert.Equal(4000, line.NoteAmt);
        }

        [Fact]
        public void ClientWiseDeliveryReportGroupsTheRowsOfEachScrip()
        {
            DataTable rows = new DataTable();
            for (int i = 0; i < 23; i++)
                rows.Columns.Add("c" + i);
            rows.Rows.Add("1", "x", "EQ", "TCS", "2024-04-25", "F1", "Family One", "5", "5", "0", "5", "O", "C", "1.00", "x", "A1", "RAVI KUMAR", "1208160000123456", "S1", "0", "2024-04-05", "3900", "A1");
            rows.Rows.Add("2", "x", "EQ", "INFY", "2024-04-25", "F1", "Family One", "10", "4", "0", "10", "O", "D", "2.50", "x", "A1", "RAVI KUMAR", "1208160000123456", "S1", "1", "2024-04-05", "1510.25", "A1");
            rows.Rows.Add("3", "x", "EQ", "TCS", "2024-04-25", "F1", "Family One", "2", "2", "0", "2", "O", "C", "1.00", "x", "A1", "RAVI KUMAR", "1208160000123456", "S1", "0", "2024-04-05", "1560", "A1");

            // No logo stream is given for the client-wise form.
            Reports.GlobalDeliverySharesRpt report = new Reports.GlobalDeliverySharesRpt(null, PelriZa.Model.FormTypeName.ClientWise, rows);
            string file = Path.Combine(Path.GetTempPath(), "clientwise" + Guid.NewGuid() + ".pdf");
            report.ExportToPdf(file);
            string text = File.ReadAllText(file);

            // INFY's row comes first, then both TCS rows together, each under its scrip name.
            Assert.Matches(@"\[Detail\] INFY \| 2 \|.*\n\[Detail\] TCS \| 1 \|.*\n\[Detail\] TCS \| 3 \|", text);
        }

        [Fact]
        public void LedgerWithoutHistoryRowsStillTakesItsData()
        {
            DataSet data = new DataSet();
            // Tables are named by the EnumReportTable constants, each with only the one key column
            // the ledger needs.
            data.Tables.Add(DrariTecDAL.EnumReportTable.Client).Columns.Add("txtClientCode");
            data.Tables.Add(DrariTecDAL.EnumReportTable.Details).Columns.Add("ClientCode");
            data.Tables.Add(DrariTecDAL.EnumReportTable.Stock).Columns.Add("ClientCode");
            data.Tables.Add(DrariTecDAL.EnumReportTable.SharedData);
            // The History table has no rows, which is the case this test covers.
            data.Tables.Add(DrariTecDAL.EnumReportTable.History);
            data.Tables[DrariTecDAL.EnumReportTable.Client].Rows.Add("A1");

            Reports.RptFinLedger report = new Reports.RptFinLedger(data, null, "01", "2024-2025", false, false);
            report.AttachDatasource();

            // AttachDatasource binds the very DataSet instance passed in, not a copy.
            Assert.Same(data, report.DataSource);
        }

        [Fact]
        public void DerivativesBillFromAThreeTableExportIsBuilt()
        {
            DataSet export = new DataSet();
            DataTable accounts = export.Tables.Add("Accounts");
            foreach (string column in new[] { "ACCCODE", "ACCNAME", "ACCNO", "ADDR1", "ADDR2", "ADDR3", "BROKERCODE", "CITY", "EMAIL", "FAX", "FIRMNAME", "MOBILE", "PAN", "TEL1", "VALUTATYPE", "ValutaDesc" })
                accounts.Columns.Add(column);
            // The three table names, Accounts, ClientBill and Exchange, are what the bill looks
            // for in the export.
            accounts.Rows.Add("A1", "RAVI KUMAR", "1", "12 Market Road", "", "", "B1", "Chennai", "", "", "Sample Broking", "", "ABCDE1234F", "", "", "");
            DataTable bill = export.Tables.Add("ClientBill");
            foreach (string column in new[] { "ACCCODE", "ACCNAME", "BROKERCODE", "NSETTLEMENT" })
                bill.Columns.Add(column);
            bill.Rows.Add("A1", "RAVI KUMAR", "NSEFO01", "2024001");
            DataTable exchange = export.Tables.Add("Exchange");
            exchange.Columns.Add("Segment");
            exchange.Columns.Add("CCINNUMBER");
            // The Segment and CCINNUMBER pair supplies the CCIN line printed on the bill.
            exchange.Rows.Add("NSE-FO", "INZ000123456");

            SolvoRa.Report.Report.MainReport.ClientBillDerivatives report = new SolvoRa.Report.Report.MainReport.ClientBillDerivatives(export, "", null, "2024-2025", "", "PDF", "");
            report.AttachDataSource();
            string file = Path.Combine(Path.GetTempPath(), "derivativesbill" + Guid.NewGuid() + ".pdf");
            report.ExportToPdf(file);

            Assert.Contains("CCIN NO: INZ000123456", File.ReadAllText(file));
            // The broker code is printed from the ClientBill row.
            Assert.Contains("NSEFO01", File.ReadAllText(file));
        }

        [Fact]
        public void ClosureRequestShowsTheNsdlAccountAsTheDematAccount()
        {
            DataTable client = new DataTable();
            foreach (string column in new[] { "client151", "client28", "clientf_h_name", "clientm_name", "client70", "clientAdd9", "clientph1" })
                client.Columns.Add(column);
            // The columns use the client-table names the closure report reads: name, PAN, father
            // or husband name, mother name, birth date, address and phone.
            client.Rows.Add("RAVI KUMAR", "ABCDE1234F", "KUMAR", "LATA", "01/01/1980", "12 Market Road", "9876543210");

            // The third argument is the NSDL account, and it is printed as the demat account
            // number.
            Reports.AccountClosureRequest report = new Reports.AccountClosureRequest("C001", "", "IN30012312345678", null, "E1", client, "Sample DP", "False");
            report.Parameters["Companydetails"].Value = "";
            string file = Path.Combine(Path.GetTempPath(), "closure" + Guid.NewGuid() + ".pdf");
            report.ExportToPdf(file);

            Assert.Contains("Demat Account No : IN30012312345678", File.ReadAllText(file));

            // A fresh report is built so the second export starts from new parameters. It
            // overwrites the same file.
            report = new Reports.AccountClosureRequest("C001", "", "IN30012312345678", null, "E1", client, "Sample DP", "False");
            report.Parameters["Companydetails"].Value = "Sample DP,12 Market Road";
            report.ExportToPdf(file);

            // With a comma in Companydetails, the part after it is printed followed by //(Phone
            // No. : .
            Assert.Contains("12 Market Road//(Phone No. : ", File.ReadAllText(file));
        }

        [Fact]
        public void PortfolioSettlementRowsShowTheirDateWithoutMarkToMarketRows()
        {
            DataSet data = new DataSet();
            // Eleven tables are added because the report reads index 10. Only that one is given
            // columns and a row.
            for (int i = 0; i < 11; i++)
                data.Tables.Add("t" + i);
            foreach (string column in new[] { "TransType", "SettlementDate", "LongNameStatus", "ShortNameStatus" })
                data.Tables[10].Columns.Add(column);
            // A single O transaction row with no mark-to-market rows must still show its
            // settlement date.
            data.Tables[10].Rows.Add("O", "05/04/2024", "Long", "Short");

            // The last array carries the report title, account and the two period dates.
            Reports.CashDerFinPortfolioRpt report = new Reports.CashDerFinPortfolioRpt(data, null, "01", "2024-2025", false, false, new[] { "Portfolio", "A1", "01/04/2024", "31/03/2025" });
            string file = Path.Combine(Path.GetTempPath(), "portfolio" + Guid.NewGuid() + ".pdf");
            report.ExportToPdf(file);

            Assert.Contains("05/04/2024", File.ReadAllText(file));
        }
    }
}
