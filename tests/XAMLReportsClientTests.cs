/*
 * Runs the generated SOAP client against the served XAMLReports service and checks that each async
 * call's Completed event carries the service's answer. Call<T> turns the event-based async pattern
 * into a blocking call on the test thread. The constructor reseeds the database first, so the
 * expected values match the seeded rows. A last test points a client at a closed port to check how
 * a failed call reports its error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using SysaLio.XAMLReports;
using Xunit;

namespace Tests
{
    // The generated client against XAMLReports.asmx as .ci/run starts it: scripts/serve.sh 004_SysaLioWeb 8082.
    public class XAMLReportsClientTests
    {
        readonly XAMLReportsSoapClient client = new XAMLReportsSoapClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8082/XAMLReports.asmx"));

        public XAMLReportsClientTests()
        {
            SysaLioWebTests.Seed();
        }

        // Starts one call and returns the Result of its Completed event.
        static object Call<T>(Action<EventHandler<T>> subscribe, Action start, Func<T, object> result) where T : AsyncCompletedEventArgs
        {
            object value = null;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler reads Result only when Error is null, because Result throws once a call
            // has failed. The error is kept and rethrown on the test thread instead.
            subscribe((sender, e) => { error = e.Error; if (error == null) value = result(e); done.Set(); });
            start();
            // Waits at most 60 seconds, so a call that never completes fails the assertion rather
            // than hanging the run.
            Assert.True(done.WaitOne(60000));
            if (error != null) throw error;
            return value;
        }

        static List<SelectionValue> Selections(string region, string year)
        {
            // Text is what the report header shows as a label, so the report test below expects
            // Region North and Year 2025.
            return new List<SelectionValue> {
                new SelectionValue { ParameterName = "region", Value = region, Text = "Region " + region },
                new SelectionValue { ParameterName = "year", Value = year, Text = "Year " + year } };
        }

        [Fact]
        public void AccountCallsCarryTheServicesAnswers()
        {
            // Call returns the result boxed as an object, so it is compared with Assert.Equal
            // rather than Assert.True.
            Assert.Equal(true, Call<AuthenticateUserCompletedEventArgs>(h => client.AuthenticateUserCompleted += h, () => client.AuthenticateUserAsync("ann", "pw1"), e => e.Result));
            Assert.Equal(false, Call<AuthenticateUserCompletedEventArgs>(h => client.AuthenticateUserCompleted += h, () => client.AuthenticateUserAsync("ann", "nope"), e => e.Result));

            Assert.Equal("SUCCESS", Call<RegisterUserCompletedEventArgs>(h => client.RegisterUserCompleted += h, () => client.RegisterUserAsync("Dan", "dan@example.test", "dan", "pw4", "pw4"), e => e.Result));
            // Repeating the same registration returns the error string, which shows the first call
            // created the user.
            Assert.Equal("ERROR: User Name already exists", Call<RegisterUserCompletedEventArgs>(h => client.RegisterUserCompleted += h, () => client.RegisterUserAsync("Dan", "dan@example.test", "dan", "pw4", "pw4"), e => e.Result));

            Assert.Equal(true, Call<ResendPasswordCompletedEventArgs>(h => client.ResendPasswordCompleted += h, () => client.ResendPasswordAsync("dan"), e => e.Result));
        }

        [Fact]
        public void ReportCallsCarryTheXamlBuiltForTheSelectionsSent()
        {
            string list = (string)Call<GetReportListCompletedEventArgs>(h => client.GetReportListCompleted += h, () => client.GetReportListAsync("ann", "pw1"), e => e.Result);
            // TreeViewItem headers in document order list each category followed by its reports.
            Assert.Equal(new[] { "Admin", "Overview", "Sales", "By region", "Totals" }, SysaLioWebTests.Attributes(list, "TreeViewItem", "Header"));

            string selector = (string)Call<GetSelectorCompletedEventArgs>(h => client.GetSelectorCompleted += h, () => client.GetSelectorAsync("ann", "pw1", "1"), e => e.Result);
            Assert.Equal(new[] { "North", "South", "West" }, SysaLioWebTests.Attributes(selector, "ComboBoxItem", "Tag"));

            // Year is left null here. The next selector is filled from the region chosen earlier,
            // which gives two years for North.
            string next = (string)Call<GetNextSelectorCompletedEventArgs>(h => client.GetNextSelectorCompleted += h, () => client.GetNextSelectorAsync("ann", "pw1", "2", "1", Selections("North", null)), e => e.Result);
            Assert.Equal(new[] { "2025", "2026" }, SysaLioWebTests.Attributes(next, "ComboBoxItem", "Tag"));

            string report = (string)Call<GetReportCompletedEventArgs>(h => client.GetReportCompleted += h, () => client.GetReportAsync("ann", "pw1", "1", Selections("North", "2025")), e => e.Result);
            Assert.Equal(new[] { "Sales by region", "Region North", "Year 2025" }, SysaLioWebTests.Attributes(report, "Label", "Content"));
            Assert.Equal("100", SysaLioWebTests.Attributes(report, "DataRow", "Column02")[0]);

            // A different seeded user from the one in the service's dashboard test gets the same
            // report here.
            string dashboard = (string)Call<GetDashboardReportCompletedEventArgs>(h => client.GetDashboardReportCompleted += h, () => client.GetDashboardReportAsync("ann", "pw1"), e => e.Result);
            Assert.Equal(new[] { "Sales overview" }, SysaLioWebTests.Attributes(dashboard, "Label", "Content"));
        }

        [Fact]
        public void AFailedCallCarriesItsErrorAndResultRethrowsIt()
        {
            // Nothing listens on port 1, so the call fails at the transport level.
            XAMLReportsSoapClient nowhere = new XAMLReportsSoapClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:1/XAMLReports.asmx"));
            GetReportListCompletedEventArgs args = null;
            ManualResetEvent done = new ManualResetEvent(false);
            nowhere.GetReportListCompleted += (sender, e) => { args = e; done.Set(); };
            nowhere.GetReportListAsync("ann", "pw1");

            Assert.True(done.WaitOne(60000));
            Assert.NotNull(args.Error);
            // Reading Result of a failed call throws TargetInvocationException rather than
            // returning null.
            Assert.Throws<System.Reflection.TargetInvocationException>(() => args.Result);
        }
    }
}
