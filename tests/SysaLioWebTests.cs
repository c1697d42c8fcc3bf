/*
 * Exercises the XAMLReports service and the Data class directly against a live PostgreSQL
 * database. xUnit builds a new instance for each test and the constructor runs the seed script
 * through Seed, so each test starts from the seeded rows even though tests hash passwords, add
 * users and sections, and clear the dashboard mark. Xaml, Attributes and Selections turn service
 * output into comparable arrays and build the selection lists the service reads. StoredPassword
 * reads a password column back through Data. Seed and Attributes are static and non-private, so
 * the SOAP client tests reuse them.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Npgsql;
using SysaLio.Web;
using Xunit;

namespace Tests
{
    // The XAMLReports service on the PostgreSQL that .ci/run starts, with the rows of sysalio-seed.sql.
    public class SysaLioWebTests
    {
        /// <summary>
        /// A field initializer, so each per-test instance also gets its own service object.
        /// </summary>
        readonly XAMLReports service = new XAMLReports();

        public SysaLioWebTests()
        {
            // Because xUnit constructs the class once per test, the seed script runs before every
            // test rather than once per run.
            Seed();
        }

        internal static void Seed()
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.AppSettings["PGSConnString"]))
            {
                conn.Open();
                // The whole file is sent as one command, so it may hold several statements, and
                // ExecuteNonQuery runs them in order. An exception here fails the test before its
                // body runs.
                new NpgsqlCommand(File.ReadAllText("sysalio-seed.sql"), conn).ExecuteNonQuery();
            }
        }

        public static XmlDocument Xaml(string xaml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xaml);
            return doc;
        }

        public static string[] Attributes(string xaml, string element, string attribute)
        {
            // Matching on local-name() is needed because XAML puts its elements in a default
            // namespace, which a plain XPath element name would not match without a namespace
            // manager. An element that lacks the attribute yields an empty string, which some
            // callers filter out.
            return Xaml(xaml).SelectNodes("//*[local-name()='" + element + "']").Cast<XmlElement>().Select(e => e.GetAttribute(attribute)).ToArray();
        }

        public static SelectionValue[] Selections(params string[] nameValues)
        {
            // Reads the arguments as name, value pairs, and integer division drops an odd trailing
            // name. Selections("region", "North", "year", "2026") gives two values whose Text is
            // "region: North" and "year: 2026", the strings the report header later shows as
            // labels.
            return Enumerable.Range(0, nameValues.Length / 2)
                .Select(i => new SelectionValue { ParameterName = nameValues[2 * i], Value = nameValues[2 * i + 1], Text = nameValues[2 * i] + ": " + nameValues[2 * i + 1] }).ToArray();
        }

        static string StoredPassword(string userName)
        {
            Data data = new Data { ConnectionString = ConfigurationManager.AppSettings["PGSConnString"] };
            Assert.True(data.Connect());
            // Rows[0] requires that the user exists. The raw column value lets tests check that
            // the plain text was replaced.
            string stored = data.GetUserByUserName(userName).Rows[0]["password"].ToString();
            data.Disconnect();
            return stored;
        }

        [Fact]
        public void AuthenticateUserChecksTheStoredPassword()
        {
            Assert.True(service.AuthenticateUser("ann", "pw1"));
            Assert.False(service.AuthenticateUser("ann", "pw2"));
            Assert.False(service.AuthenticateUser("nobody", "pw1"));
            // a password stored as typed is hashed once it has matched, and still matches
            Assert.DoesNotContain("pw1", StoredPassword("ann"));
            Assert.True(service.AuthenticateUser("ann", "pw1"));
            // Passing the stored value back as the password fails, so the match works from the
            // typed password rather than by comparing it to the stored text.
            Assert.False(service.AuthenticateUser("ann", StoredPassword("ann")));
        }

        [Fact]
        public void RegisterUserAddsANewNameAndRefusesATakenOne()
        {
            // Registration stores the password in hashed form, as the checks after it show.
            // Reusing a seeded user name returns an error string instead of throwing.
            Assert.Equal("SUCCESS", service.RegisterUser("Cat Lee", "cat@example.test", "cat", "pw3", "pw3"));
            Assert.True(service.AuthenticateUser("cat", "pw3"));
            Assert.DoesNotContain("pw3", StoredPassword("cat"));
            Assert.Equal("ERROR: User Name already exists", service.RegisterUser("Other", "o@example.test", "ann", "x", "x"));
        }

        [Fact]
        public void ResendPasswordMailsANewPasswordInsteadOfTheStoredOne()
        {
            // scripts/test.sh writes what the local SMTP server receives to MAIL_LOG
            string log = Environment.GetEnvironmentVariable("MAIL_LOG");
            Assert.True(service.ResendPassword("ben"));
            string mail = string.Empty;
            string pattern = @"User Name: ben\s+Password: (\S+)\s";
            // Mail arrives asynchronously, so the log is polled every 100 ms for at most 50 tries,
            // about five seconds, until a password line for the user appears.
            for (int i = 0; i < 50 && !Regex.IsMatch(mail, pattern); i++)
            {
                Thread.Sleep(100);
                mail = File.ReadAllText(log);
            }
            Assert.Contains("To: ben@example.test", mail);
            Assert.DoesNotContain("Password: pw2", mail);
            MatchCollection mailed = Regex.Matches(mail, pattern);
            // The log may already hold earlier mails for the same user, so the last match is taken
            // as the password just sent.
            string newPassword = mailed[mailed.Count - 1].Groups[1].Value;
            Assert.True(service.AuthenticateUser("ben", newPassword));
            // The old password stops working once a new one is mailed, and an unknown user name
            // makes ResendPassword return false.
            Assert.False(service.AuthenticateUser("ben", "pw2"));
            Assert.False(service.ResendPassword("nobody"));
        }

        [Fact]
        public void GetReportListGroupsReportsByCategory()
        {
            XmlDocument tree = Xaml(service.GetReportList("ann", "pw1"));
            XmlNodeList categories = tree.DocumentElement.ChildNodes;
            // The root's children are the categories in display order. The Tags of the second
            // category's items list its reports in order.
            Assert.Equal(new[] { "Admin", "Sales" }, categories.Cast<XmlElement>().Select(e => e.GetAttribute("Header")).ToArray());
            Assert.Equal(new[] { "1", "3" }, categories[1].ChildNodes.Cast<XmlElement>().Select(e => e.GetAttribute("Tag")).ToArray());

            string error = service.GetReportList("ann", "wrong");
            // A failed login still returns parseable XAML, a TextBlock holding the message, rather
            // than throwing.
            Assert.Equal("TextBlock", Xaml(error).DocumentElement.LocalName);
            Assert.Contains("Authentication failed", error);
        }

        [Fact]
        public void SelectorsEnableOneSequenceAndFillItsListsWithTheEarlierSelections()
        {
            string first = service.GetSelector("ann", "pw1", "1");
            Assert.Equal(new[] { "North", "South", "West" }, Attributes(first, "ComboBoxItem", "Tag"));
            // Four IsEnabled attributes appear in document order, and only the first two are true,
            // which matches one enabled sequence.
            Assert.Equal(new[] { "True", "True", "False", "False" }, Xaml(first).SelectNodes("//@IsEnabled").Cast<XmlAttribute>().Select(a => a.Value).ToArray());
            Assert.Equal(new[] { "Next" }, Attributes(first, "Button", "Content"));

            // The earlier choice of West narrows the year list to a single item. This last
            // selector offers Submit instead of Next, and its Tag joins the two ids passed in.
            string second = service.GetNextSelector("ann", "pw1", "2", "1", Selections("region", "West"));
            Assert.Equal(new[] { "Year 2025" }, Attributes(second, "ComboBoxItem", "Content"));
            Assert.Equal(new[] { "Submit" }, Attributes(second, "Button", "Content"));
            Assert.Equal(new[] { "1:2" }, Attributes(second, "Button", "Tag"));

            // Authentication is checked before the selections are used, so a null list with a
            // wrong password still yields the failure message.
            Assert.Contains("Authentication failed", service.GetNextSelector("ann", "wrong", "2", "1", null));
        }

        [Fact]
        public void GetReportBuildsEverySectionWithTheSelectionsBound()
        {
            string report = service.GetReport("ann", "pw1", "1", Selections("region", "North", "year", "2026"));

            Assert.Equal(new[] { "Sales by region", "region: North", "year: 2026" }, Attributes(report, "Label", "Content"));
            // TABLE, the two statements of MULTITABLE, XMLTABLE
            Assert.Equal(4, Attributes(report, "DataGrid", "IsReadOnly").Length);
            Assert.Equal(new[] { "North", "North", "North", "3", "Pen", "Ink" }, Attributes(report, "DataRow", "Column00"));
            // Rows from all grids come in document order. Rows with no third column give an empty
            // Column02, which the filter drops.
            Assert.Equal(new[] { "50", "150" }, Attributes(report, "DataRow", "Column02").Where(v => v != "").ToArray());
            Assert.Equal(new[] { "Region", "Year", "Sale Amount", "Sales Region", "Sale Count", "Item", "Qty" }, Attributes(report, "DataGridTextColumn", "Header"));
            // PIECHART for North, then MULTIPIECHART: one pie a region, two to a row
            Assert.Equal(new[] { "North", "North", "South", "West" }, Attributes(report, "Chart", "Title"));
            Assert.Equal(new[] { "Total", "Orders" }, Attributes(report, "GenericKeyValue", "Key").Take(2).ToArray());
            Assert.Equal("300", Attributes(report, "GenericKeyValue", "Value")[0]);
        }

        [Fact]
        public void GetReportSkipsSectionsThatFindNothingAndEmptyHeaderParts()
        {
            Data data = new Data { ConnectionString = ConfigurationManager.AppSettings["PGSConnString"] };
            Assert.True(data.Connect());
            // Report 3 gets three sections whose output is empty or unusual: a pie chart query
            // that returns no rows, an XML table with no items, and a table with awkward column
            // names. The INSERT goes through GetTableByParamSql, and doubled single quotes escape
            // the quotes inside the SQL strings.
            data.GetTableByParamSql("INSERT INTO sections (reportid, sequence, sectiontype, sectionsql, header) VALUES " +
                "(3, 1, 'PIECHART', 'SELECT ''x'' AS name, 1 AS qty WHERE false', 'Empty')," +
                "(3, 2, 'XMLTABLE', 'SELECT ''<Batches/>''', 'No batches')," +
                "(3, 3, 'TABLE', 'SELECT 5 AS qty_, 6 AS _total, 7 AS a__b', 'Odd names')", null);
            data.Disconnect();

            // Null selections are accepted, and the header then shows only the report title.
            string report = service.GetReport("ann", "pw1", "3", null);
            Assert.Equal(new[] { "Sales totals" }, Attributes(report, "Label", "Content"));
            // The empty pie chart adds no Chart, and the XML table without items adds no columns,
            // so the only headers and rows come from the TABLE section.
            Assert.Empty(Attributes(report, "Chart", "Title"));
            // Headers come from column names: underscores become spaces, empty pieces are dropped
            // and each word is capitalized, so qty_ gives Qty, _total gives Total and a__b gives A
            // B.
            Assert.Equal(new[] { "Qty", "Total", "A B" }, Attributes(report, "DataGridTextColumn", "Header"));
            Assert.Equal(new[] { "5" }, Attributes(report, "DataRow", "Column00"));
        }

        [Fact]
        public void GetDashboardReportRendersTheMarkedReport()
        {
            string dashboard = service.GetDashboardReport("ben", "pw2");
            Assert.Equal(new[] { "Sales overview" }, Attributes(dashboard, "Label", "Content"));
            Assert.Equal(new[] { "North", "South", "West" }, Attributes(dashboard, "DataRow", "Column00"));
            Assert.Contains("Authentication failed", service.GetDashboardReport("ben", "pw1"));
        }

        [Fact]
        public void DataRefusesBadConnectionsAndSqlAndHasNoDashboardWithoutAMark()
        {
            Data data = new Data();
            // With no connection string, Connect returns false instead of throwing.
            Assert.False(data.Connect());
            // Nothing listens on port 1, and Timeout=2 keeps the failed attempt short. State stays
            // Disconnected afterwards.
            data.ConnectionString = "Host=127.0.0.1;Port=1;Database=sysalio;Username=sysalio;Password=sysalio;Timeout=2";
            Assert.False(data.Connect());
            Assert.Equal(SysaLio.Web.ConnectionState.Disconnected, data.State);

            data.ConnectionString = ConfigurationManager.AppSettings["PGSConnString"];
            Assert.True(data.Connect());
            // Invalid SQL and a non-numeric report id both give an empty table rather than an
            // exception.
            Assert.Empty(data.GetTableByParamSql("SELECT * FROM missing_table", null).Rows);
            Assert.Empty(data.GetSelectionsByReportID("not a number").Rows);
            // Several statements in one command give one DataTable each.
            Assert.Equal(2, data.GetSetByParamSql("SELECT 1; SELECT 2, 3", null).Tables.Count);
            // GetDashboardReportID returns a long: 2 for the seeded marked report, and 0 once no
            // report is marked. The UPDATE persists until the next test reseeds.
            Assert.Equal(2L, data.GetDashboardReportID());
            data.GetTableByParamSql("UPDATE reports SET isdashboard = false", null);
            Assert.Equal(0L, data.GetDashboardReportID());
            data.Disconnect();
            Assert.Equal(SysaLio.Web.ConnectionState.Disconnected, data.State);
        }
    }
}
