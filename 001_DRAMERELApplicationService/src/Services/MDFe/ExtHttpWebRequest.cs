using System.Net;
using System.Text;

namespace DRAMEREL.ApplicationService.Services.MDFe
{
    /// <summary>
    /// Content type of a SOAP 1.2 request, which carries the action as a parameter of the media
    /// type instead of a SOAPAction header.
    /// </summary>
    public static class ExtHttpWebRequest
    {
        /// <summary>
        /// Sets, for example, application/soap+xml; charset=utf-8; action="nfeDistDFeInteresse".
        /// The action is written as given.
        /// </summary>
        public static void ComposeContentType(this HttpWebRequest request, string contentType, Encoding encoding, string action)
        {
            request.ContentType = $"{contentType}; charset={encoding.WebName}; action=\"{action}\"";
        }
    }
}
