/*
 * Reads connection and credential settings from the application configuration when constructed. It
 * also offers a login check that returns an expired-session message unless a marker file exists
 * under the application base directory.
 */
using System;
using clientlevel;
using Oracle.ManagedDataAccess.Client;
using System.Web;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        string PrimaryConfig;
        string ClientCode = string.Empty;
        public Cliole oConn = new Cliole();
        public UserObject objUser;
        public UserObject LdUser;
        public UserObject LdDigital;
        public string gcMultipleDP = "N";
        public string lcEncryption;
        public string lcLDDataString;
        public string lcLDUserName;
        public string lcLDPassword;
        private double[] Weights = new double[3];
        private Random randomGenerator = new Random();

        public TelteZaClass()
        {
            PrimaryConfig = System.Configuration.ConfigurationManager.AppSettings["mobileConnectionString"];
            lcEncryption = System.Configuration.ConfigurationManager.AppSettings["Encryption"];
            lcLDDataString = System.Configuration.ConfigurationManager.AppSettings["LD_Data"];
            // Any Encryption value other than exactly "N", including a missing setting, sends the
            // stored username through AES decryption; only "N" keeps it as plain text.
            lcLDUserName = System.Configuration.ConfigurationManager.AppSettings["Encryption"] == "N" ? System.Configuration.ConfigurationManager.AppSettings["LD_Username"] : CryptoHelper.Decrypt<System.Security.Cryptography.AesManaged>(System.Configuration.ConfigurationManager.AppSettings["LD_Username"]);
            // Follows the same rule as the username: the password is decrypted unless Encryption
            // is exactly "N".
            lcLDPassword = System.Configuration.ConfigurationManager.AppSettings["Encryption"] == "N" ? System.Configuration.ConfigurationManager.AppSettings["LD_Password"] : CryptoHelper.Decrypt<System.Security.Cryptography.AesManaged>(System.Configuration.ConfigurationManager.AppSettings["LD_Password"]);
        }

        #region Single_Login

        public string CheckSingleLogin()
        {
            // The marker name is appended directly to the base directory path, and File.Exists
            // checks for a file, not a folder.
            string lcFolderPath = System.AppDomain.CurrentDomain.BaseDirectory + "x_MobileLogin";
            // An empty string means the marker exists; any other result is the message the caller
            // receives.
            if (!System.IO.File.Exists(lcFolderPath))
            {
                return "You have already Login with diff / same Screen , Session is Expired";
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
