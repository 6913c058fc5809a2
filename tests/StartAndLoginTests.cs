using System;
using System.IO;
using Xunit;

// Mono's runtime crashed once (SIGSEGV) as the test classes started together; they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZendaDor.Tests
{
    // Jobs J1-J5: start-up, log in, passwords, menu access, raw query. Each call goes through the
    // service class as the host calls it, with the settings of Web.config, on the empty database.
    public class StartAndLoginTests
    {
        internal const string Firm = "1", Year = "2024", Branch = "", Data = "127.0.0.1:1521/LDDB", Client = "C001";

        [Fact]
        public void ProductDetailsComeBackAsAnEmptyJsonTableAfterTheConnectionSucceeds()
        {
            Assert.Equal("OK!\"\"[]", new ZendaDor().getProductdetails(Firm, Year, Branch, Data));
        }

        [Fact]
        public void LogInOfAnUnknownUserFindsNoRecord()
        {
            Assert.Equal("No Records Found", new ZendaDor().SingleLoginAccess(Firm, "", "Secret#1", "", "", ""));
        }

        [Fact]
        public void UnlockNeedsADetailToCheckAndFindsNoUnknownClient()
        {
            Assert.Equal("No Records Found", new ZendaDor().UnlockAccount(Firm, Client, "c@example.com", "ABCDE1234F", "01/01/1980", "9000000001", "SMS", "CDSL", Data));
            Assert.Equal("PAN, Email Id or Date of Birth is needed to unlock the account.", new ZendaDor().UnlockAccount(Firm, Client, "", "", "", "9000000001", "SMS", "CDSL", Data));
        }

        [Fact]
        public void MenuAccessWithoutALiveSessionIsRefused()
        {
            Assert.Equal("ERROR", new ZendaDor().OptionHistory(Firm, Client, "MENU", "LEDGER", "1", "MOBILE", "", Data, Year, Branch));
        }

        [Fact]
        public void RawQueryWritesOneXmlFilePerStatementAndNamesThem()
        {
            string names = new ZendaDor().LD_DataTable(Firm + "|" + Client + "|pw|" + Data + "|" + Year + "|x|01-Apr-2024~SELECT CLIENT_CODE, CLIENTNAME FROM CLIENT_MASTER");

            string[] files = names.Split(new[] { ".xml" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, files.Length);
            Assert.All(files, file => Assert.Contains("<DocumentElement />", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file + ".xml"))));
        }
    }
}
