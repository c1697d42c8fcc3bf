/*
 * Runs the XAMLReports operations against the endpoint in args[0] in a fixed order, one at a time.
 * Main starts each asynchronous call and then blocks on done until that call's Completed handler
 * has run Print, which writes one line and sets done. Extra PARAMETER=VALUE arguments become the
 * selections sent with GetNextSelector and GetReport.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace SysaLio.XAMLReports.Example
{
    // Calls every operation of the XAMLReports service through the generated client, one after another,
    // and prints what each Completed event carries.
    // usage: XAMLReportsExample URL USER PASSWORD REPORT_ID [PARAMETER=VALUE ...]
    static class Program
    {
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne and the next wait blocks again.
        /// </summary>
        static readonly AutoResetEvent done = new AutoResetEvent(false);

        static void Main(string[] args)
        {
            // With fewer than four arguments, IndexOutOfRangeException is thrown here or on the
            // next line, before any request is sent.
            XAMLReportsSoapClient client = new XAMLReportsSoapClient(new BasicHttpBinding(), new EndpointAddress(args[0]));
            string user = args[1], password = args[2], reportID = args[3];
            // For example, Year=2020 gives ParameterName Year, Value 2020 and Text "Year: 2020".
            var selections = args.Skip(4).Select(a => a.Split('='))
                .Select(p => new SelectionValue { ParameterName = p[0], Value = p[1], Text = p[0] + ": " + p[1] }).ToList();

            client.RegisterUserCompleted += (s, e) => Print("RegisterUser", e, () => e.Result);
            client.AuthenticateUserCompleted += (s, e) => Print("AuthenticateUser", e, () => e.Result);
            client.ResendPasswordCompleted += (s, e) => Print("ResendPassword", e, () => e.Result);
            client.GetReportListCompleted += (s, e) => Print("GetReportList", e, () => e.Result);
            client.GetSelectorCompleted += (s, e) => Print("GetSelector", e, () => e.Result);
            client.GetNextSelectorCompleted += (s, e) => Print("GetNextSelector", e, () => e.Result);
            client.GetReportCompleted += (s, e) => Print("GetReport", e, () => e.Result);
            client.GetDashboardReportCompleted += (s, e) => Print("GetDashboardReport", e, () => e.Result);

            client.RegisterUserAsync(user, user + "@localhost", user, password, password);
            done.WaitOne();
            client.AuthenticateUserAsync(user, password);
            done.WaitOne();
            client.GetReportListAsync(user, password);
            done.WaitOne();
            client.GetSelectorAsync(user, password, reportID);
            done.WaitOne();
            client.GetNextSelectorAsync(user, password, "2", reportID, selections);
            done.WaitOne();
            client.GetReportAsync(user, password, reportID, selections);
            done.WaitOne();
            client.GetDashboardReportAsync(user, password);
            done.WaitOne();
            // last, since it mails the user a new password in place of PASSWORD
            client.ResendPasswordAsync(user);
            // Without this final wait, Main could return before the last result is printed.
            done.WaitOne();
        }

        static void Print(string operation, System.ComponentModel.AsyncCompletedEventArgs e, Func<object> result)
        {
            // Error is checked first because reading Result calls RaiseExceptionIfNecessary, which
            // throws for a failed call; the delegate defers that read until Error is known to be
            // null.
            Console.WriteLine(operation + ": " + (e.Error != null ? "Error: " + e.Error.Message : result()));
            done.Set();
        }
    }
}
