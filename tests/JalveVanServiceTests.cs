/*
 * Posts a GetReport SOAP 1.1 envelope to the running ReportService.asmx and checks that the reply
 * carries the expected GetReportResult text.
 */
using System.Net;
using Xunit;

namespace Tests
{
    // Calls ReportService.asmx as .ci/run starts it: scripts/serve.sh 001_JalveVanService 8081.
    public class JalveVanServiceTests
    {
        [Fact]
        public void GetReportOverSoapAnswersItsReply()
        {
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<GetReport xmlns=\"http://tempuri.org/\"><userName>alice</userName><password>pw</password><reportType>Plan</reportType>" +
                "<reportClass>Monthly</reportClass><parameters><string>P-1</string></parameters></GetReport></soap:Body></soap:Envelope>";
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // SOAP 1.1 sends the operation as a quoted SOAPAction header. Together with the
                // text/xml content type, this lets the ASMX handler route the call to GetReport.
                client.Headers["SOAPAction"] = "\"http://tempuri.org/GetReport\"";
                string reply = client.UploadString("http://127.0.0.1:8081/ReportService.asmx", body);
                Assert.Contains("<GetReportResult>Hello World</GetReportResult>", reply);
            }
        }
    }
}
