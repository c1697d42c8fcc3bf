/*
 * An ASMX SOAP service that lets a client sign in and get XAML markup for a report list, selection
 * panels, a report or a dashboard, and that also registers users and mails out new passwords. Each
 * web method makes its own Data and XAMLGen objects. It opens a connection with ConnectData, which
 * reads the PGSConnString app setting, and most methods then check credentials through
 * ConnectAndAuthenticate before asking Data for tables and XAMLGen for markup. No state is shared
 * between calls. Failures come back as GenerateError markup, as false, or as text starting with
 * "ERROR:".
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Net.Mail;

namespace SysaLio.Web
{
    /// <summary>
    /// The class has no fields, so every request opens and closes its own database connection
    /// through a fresh Data object.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class XAMLReports : System.Web.Services.WebService
    {
        /// <summary>
        /// XmlInclude registers SelectionValue with the XML serializer, so SOAP clients can send
        /// the selections array.
        /// </summary>
        [WebMethod()]
        [System.Xml.Serialization.XmlInclude(typeof(SelectionValue))]
        public string GetReport(string userName, string password, string reportID, SelectionValue[] selections)
        {
            XAMLGen xamlGen = new XAMLGen();
            Data data = new Data();

            string errMsg = string.Empty;

            // The errMsg set here is what GenerateError shows: the database message when the
            // connection failed, or the credentials message when authentication failed.
            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                string report = xamlGen.GenerateReport(data, reportID, selections);

                data.Disconnect();

                return report;
            }

            // This is reached both when the connection failed and when authentication failed; in
            // the second case ConnectAndAuthenticate has already called Disconnect.
            data.Disconnect();

            return xamlGen.GenerateError(errMsg);
        }

        /// <summary>
        /// Builds the first selection panel of a report: sequence is fixed at "1" and no earlier
        /// selections are passed.
        /// </summary>
        [WebMethod]
        public string GetSelector(string userName, string password, string reportID)
        {
            XAMLGen xamlGen = new XAMLGen();
            Data data = new Data();

            string errMsg = string.Empty;

            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                DataTable dt = data.GetSelectionsByReportID(reportID);

                // When dt is null after a successful login, errMsg is still string.Empty, so
                // GenerateError gets an empty message.
                if (dt != null)
                {
                    string xaml = xamlGen.GenerateSelectionPanel(dt, data, reportID, "1", null);

                    data.Disconnect();

                    return xaml;
                }
            }

            data.Disconnect();

            return xamlGen.GenerateError(errMsg);
        }

        /// <summary>
        /// Same flow as GetSelector, except the client supplies the sequence and the selections
        /// made so far, and both are passed to GenerateSelectionPanel.
        /// </summary>
        [WebMethod]
        public string GetNextSelector(string userName, string password, string sequence, string reportID,  SelectionValue[] selections)
        {
            XAMLGen xamlGen = new XAMLGen();
            Data data = new Data();

            string errMsg = string.Empty;

            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                DataTable dt = data.GetSelectionsByReportID(reportID);

                if (dt != null)
                {
                    string xaml = xamlGen.GenerateSelectionPanel(dt, data, reportID, sequence, selections);

                    data.Disconnect();

                    return xaml;
                }
            }

            data.Disconnect();

            return xamlGen.GenerateError(errMsg);
        }

        [WebMethod]
        public string GetReportList(string userName, string password)
        {
            XAMLGen xamlGen = new XAMLGen();
            Data data = new Data();

            string errMsg = string.Empty;

            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                // dt is not null-checked here; it goes straight to GenerateReportTree.
                DataTable dt = data.GetReportList();

                string xaml = xamlGen.GenerateReportTree(dt);

                data.Disconnect();

                return xaml;
            }

            // There is no Disconnect on this path. After an authentication failure the connection
            // was already closed in ConnectAndAuthenticate; after a connection failure nothing is
            // closed.
            return xamlGen.GenerateError(errMsg);
        }

        /// <summary>
        /// Returns only a bool, so the reason for a failure in errMsg is dropped.
        /// </summary>
        [WebMethod]
        public bool AuthenticateUser(string userName, string password)
        {
            Data data = new Data();

            string errMsg = string.Empty;

            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                data.Disconnect();

                return true;
            }

            return false;
        }

        [WebMethod]
        public string RegisterUser(string name, string email, string userName, string password, string confirmedPwd)
        {
            Data data = new Data();
            string errMsg = string.Empty;

            // The confirmation is compared before any connection is opened, so a mismatch costs no
            // database work.
            if (password != confirmedPwd)
            {
                return "ERROR: Passwords do not match";
            }

            if (ConnectData(data, out errMsg))
            {
                // The availability check and InsertUser are two separate calls on the same
                // connection.
                if (data.CheckUserNameAvailability(userName))
                {
                    if (data.InsertUser(name, email, userName, password))
                    {

                        data.Disconnect();

                        return "SUCCESS";
                    }
                    else
                    {
                        data.Disconnect();

                        return "ERROR: Unable to create user. Please contact the site administrator.";
                    }
                }
                else
                {
                    data.Disconnect();
                    return "ERROR: User Name already exists";
                }
            }

            // Only a connection failure reaches this line. No space follows the colon, so the
            // result reads "ERROR:An error occurred...".
            return "ERROR:" + errMsg;
        }

        [WebMethod]
        public bool ResendPassword(string userName)
        {
            Data data = new Data();
            string errMsg = string.Empty;

            if (ConnectData(data, out errMsg))
            {
                DataTable dt = data.GetUserByUserName(userName);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // SEND MESSAGE. Passwords are stored as hashes, so a new one is mailed, then stored.
                    string newPassword = NewPassword();
                    // Because && short-circuits, the stored password changes only after the mail
                    // was sent. If UpdatePassword returns false after the mail went out, the
                    // method still returns false.
                    if (SendMail(dt.Rows[0]["email"].ToString(), dt.Rows[0]["userName"].ToString(), newPassword) &&
                        data.UpdatePassword(userName, newPassword))
                    {
                        data.Disconnect();
                        return true;
                    }
                }

                data.Disconnect();
            }

            return false;
        }

        // 12 random characters from 9 random bytes.
        private string NewPassword()
        {
            // Nine bytes is a multiple of three, so Base64 gives exactly 9/3*4 = 12 characters
            // with no '=' padding, drawn from letters, digits, '+' and '/'.
            byte[] bytes = new byte[9];
            using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return Convert.ToBase64String(bytes);
        }

        private bool SendMail(string email, string userName, string password)
        {
            // A row with an empty email or user name ends the reset here, before any settings are
            // read.
            if (string.IsNullOrEmpty(email) ||
                string.IsNullOrEmpty(userName) ||
                string.IsNullOrEmpty(password))
                return false;

            string SMTPDisplayAddress = ConfigurationManager.AppSettings.Get("SMTPDisplayAddress");
            string SMTPDisplayName = ConfigurationManager.AppSettings.Get("SMTPDisplayName");
            string SMTPHost = ConfigurationManager.AppSettings.Get("SMTPHost");
            int SMTPPort = 0;
            // A missing or non-numeric SMTPPort leaves the port at 0. Assigning 0 to
            // SmtpClient.Port throws inside the try, so the mail is not sent and false is
            // returned.
            int.TryParse(ConfigurationManager.AppSettings.Get("SMTPPort"), out SMTPPort);
            string SMTPUserName = ConfigurationManager.AppSettings.Get("SMTPUserName");
            string SMTPPassword = ConfigurationManager.AppSettings.Get("SMTPPassword");
            bool SMTPUseSSL = false;
            // SSL stays off unless SMTPUseSSL parses as a boolean true.
            bool.TryParse(ConfigurationManager.AppSettings.Get("SMTPUseSSL"), out SMTPUseSSL);

            // Port and SSL are not part of this check; only the text settings must be present.
            if (string.IsNullOrEmpty(SMTPDisplayAddress) ||
                string.IsNullOrEmpty(SMTPDisplayName) ||
                string.IsNullOrEmpty(SMTPHost) ||
                string.IsNullOrEmpty(SMTPUserName) ||
                string.IsNullOrEmpty(SMTPPassword))
                return false;

            try
            {
                System.Net.Mail.MailAddress from = new System.Net.Mail.MailAddress(SMTPDisplayAddress, SMTPDisplayName);
                System.Net.Mail.MailAddress to = new System.Net.Mail.MailAddress(email);
                // Both the message and the client are disposed when the block ends, whether or not
                // Send succeeds.
                using (System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(from, to))
                using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient())
                {
                    message.Subject = "Password Recovery From JalveVan";
                    message.Body = "A password recovery message has been requested. If you did not request this message, please contact the administrator of the system." + Environment.NewLine;
                    message.Body += "User Name: " + userName + Environment.NewLine;
                    message.Body += "Password: " + password + Environment.NewLine;

                    client.Host = SMTPHost;
                    client.UseDefaultCredentials = false;
                    client.Port = SMTPPort;
                    client.Credentials = new System.Net.NetworkCredential(SMTPUserName, SMTPPassword);
                    client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    client.EnableSsl = SMTPUseSSL;
                    client.Send(message);
                }

                return true;
            }
            catch (Exception ex)
            {
                string sTest = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Uses the same authenticated flow as GetReport, but GenerateDashboard needs no report ID
        /// or selections.
        /// </summary>
        [WebMethod]
        public string GetDashboardReport(string userName, string password)
        {
            XAMLGen xamlGen = new XAMLGen();
            Data data = new Data();

            string errMsg = string.Empty;

            if (ConnectAndAuthenticate(data, userName, password, out errMsg))
            {
                string report = xamlGen.GenerateDashboard(data);

                data.Disconnect();

                return report;
            }

            // As in GetReportList, this failure path has no Disconnect of its own.
            return xamlGen.GenerateError(errMsg);
        }

        /// <summary>
        /// On success the connection is left open, and the caller must call Disconnect. On an
        /// authentication failure this method closes the connection itself. On a connection failure
        /// errMsg keeps the text from ConnectData.
        /// </summary>
        private bool ConnectAndAuthenticate(Data data, string userName, string password, out string errMsg)
        {
            errMsg = string.Empty;

            // OPEN CONNECTION
            if (ConnectData(data, out errMsg))
            {
                // AUTHENTICATE
                if (data.Authenticate(userName, password))
                {
                    return true;
                }
                else
                {
                    data.Disconnect();

                    errMsg = "Authentication failed. Invalid user name or password";
                }
            }
            else
                return false;

            // Only an authentication failure reaches this line, with errMsg already set.
            return false;
        }

        /// <summary>
        /// Reads the connection string again on every call. Success is judged by Data.State after
        /// Connect, not by catching an exception.
        /// </summary>
        private bool ConnectData(Data data, out string errMsg)
        {
            errMsg = string.Empty;

            data.ConnectionString = ConfigurationManager.AppSettings.Get("PGSConnString");
            data.Connect();

            if (data.State == ConnectionState.Connected)
                return true;
            else
            {
                errMsg = "An error occurred while attempting to connect to the database. Please contact your administrator.";
                return false;
            }
        }
    }
}
