using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        // Accepts the gateway's certificate only when it has no policy errors.
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
