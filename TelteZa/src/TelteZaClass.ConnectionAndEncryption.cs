using System;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        // Marks a logged or returned text as an error; callers look for it and strip it.
        private const string GlobalErrorString = "Error in :";
        private const string InvalidString = "Invalid request in :";
        private const string LoginFailedMessage = " Login failed : ";
        // Reply codes of the depository reports: 200 when the report was built, 80 when the client
        // is not found.
        private const string ResponseFormat200 = "200";
        private const string InvalidFormat80 = "80";

        /// <summary>
        /// Opens oConn on the firm's data source (the configured LD_Data when none is given) with the
        /// configured LD login, noting the firm and the caller's address on it. Extra connection
        /// string options are appended as given. Returns "OK" or the connection error.
        /// </summary>
        public string Initconnection(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString, string lcLoginipaddress = null, string lcConnectionOptions = "")
        {
            oConn.gcFirmnumber = lcFirmnumber;
            oConn.gcLoginipaddress = lcLoginipaddress ?? ClientIpAddress();
            string lcConnectionString = "Data Source=" + (string.IsNullOrWhiteSpace(lcDataString) ? lcLDDataString : lcDataString) + ";User Id=" + lcLDUserName + ";Password=" + lcLDPassword + ";" + lcConnectionOptions;
            return oConn.Connect(lcConnectionString);
        }

        public void oConnDisconnnect()
        {
            oConn.OraVfpDiscconect();
        }

        private static string ClientIpAddress()
        {
            OperationContext loContext = OperationContext.Current;
            RemoteEndpointMessageProperty loEndpoint = loContext == null ? null : loContext.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            return loEndpoint == null ? string.Empty : loEndpoint.Address;
        }

        private partial class CryptoHelper
        {
            // The inverse of EncryptString: the same key and vector, derived the same way.
            public static string DecryptString<TAlgorithm>(string cipherText) where TAlgorithm : SymmetricAlgorithm, new()
            {
                if (string.IsNullOrWhiteSpace(cipherText))
                {
                    return cipherText;
                }

                DeriveBytes deriveBytes = new Rfc2898DeriveBytes(StringResources.ReadString(1783), Encoding.Unicode.GetBytes(StringResources.ReadString(1856)));
                SymmetricAlgorithm algorithm = new TAlgorithm();
                byte[] key = deriveBytes.GetBytes(algorithm.KeySize >> 3);
                byte[] iv = deriveBytes.GetBytes(algorithm.BlockSize >> 3);
                ICryptoTransform transform = algorithm.CreateDecryptor(key, iv);

                using (MemoryStream buffer = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.Unicode))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }

            public static string Decrypt<TAlgorithm>(string cipherText) where TAlgorithm : SymmetricAlgorithm, new()
            {
                return DecryptString<TAlgorithm>(cipherText);
            }
        }
    }

    /// <summary>
    /// Encrypts and decrypts the values the mobile and web clients exchange with the service, with
    /// AES under the application key (EncryptionAlgorithm).
    /// </summary>
    public class TestEncryption
    {
        private readonly EncryptionAlgorithm moAlgorithm = new EncryptionAlgorithm();

        public string EncryptString(string lcValue)
        {
            return moAlgorithm.Encrypt<AesManaged>(lcValue);
        }

        public string DecryptString(string lcValue)
        {
            return moAlgorithm.Decrypt<AesManaged>(lcValue);
        }
    }
}

namespace Model
{
    internal static class Constants
    {
        // Names the threads the depository library starts for this service.
        public const string Thread_PreFix = "TelteZa";
    }
}
