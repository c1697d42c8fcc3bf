/*
 * ASP.NET web service with one SOAP operation that takes credentials, a report type, a report
 * class and parameters, and returns the fixed string "Hello World" for every call.
 */
using System.Web;
using System.Web.Services;


namespace JalveVanService
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class XAMLReportService: System.Web.Services.WebService
    { 
        public enum ReportType { All, Release, Plan, Category, User, Total };

        public enum ReportClass { Detail, Summary, Weekly, Monthly };

        /// <summary>
        /// The attribute exposes this method as a SOAP operation, and the enum arguments travel as
        /// their member names.
        /// </summary>
        [WebMethod]
        public string GetReport (string userName, string password, ReportType reportType, ReportClass reportClass, string[] parameters )
        {
            return "Hello World";
        }     
    }
}
