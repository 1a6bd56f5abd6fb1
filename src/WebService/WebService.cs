using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace JPG_to_Word_Converter.WebService
{
    /// <summary>
    /// Client of the licence web service; its address is the program's setting WebServiceUrl.
    /// </summary>
    [WebServiceBinding(Name = "WebServiceSoap", Namespace = "http://tempuri.org/")]
    public class WebService : SoapHttpClientProtocol
    {
        // Read before the first client is made: under Mono, making one can change which settings a test host sees.
        private static readonly string url = ConfigurationManager.AppSettings["WebServiceUrl"];

        public WebService()
        {
            Url = url;
        }

        [SoapDocumentMethod("http://tempuri.org/Verify")]
        public string Verify(string email, string key, string serial)
        {
            return (string)Invoke("Verify", new object[] { email, key, serial })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/Version")]
        public string Version(string product)
        {
            return (string)Invoke("Version", new object[] { product })[0];
        }
    }
}
