using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Hosting;
using Oracle.ManagedDataAccess.Client;

namespace TelteZa
{
    public class BankDetails
    {
        public BankDetails() { }
        public BankDetails(string lcAccountNo, string lcName, string lcIFSCCode) 
        {
            this.account_number = lcAccountNo;
            this.AccountHolderName = lcName;
            this.IfscCode = lcIFSCCode;
        }
        public string account_number { get; set; }
        public string AccountHolderName { get; set; }
        public string IfscCode { get; set; }
    }

    /// <summary>
    /// Class provides support for ManagedDataAccess which allows programmers 
    /// to access Oracle Databases in .NET Framework applications  
    /// </summary>
    public class OracleDataAccess
    {
        private static Assembly oracleDataAccessdll;

        /// <summary>
        /// Gets the .dll component of ManagedDataAccess class library used 
        /// to connect to Oracle Databases for .NET applications
        /// </summary>
        public static Assembly OracleDataAccessdll
        {
            get
            {
                if (oracleDataAccessdll == null)
                {
                    string path = String.Format(@"{0}\Oracle.ManagedDataAccess.dll", AppDomain.CurrentDomain.BaseDirectory);
                    oracleDataAccessdll = Assembly.LoadFile(path);
                }
                return oracleDataAccessdll;
            }
        }

        /// <summary>
        /// Gets the descriptions about the data access implementation based on Oracle.ManagedDataAccess.dll
        /// </summary>
        public static OracleClientFactory DbProviderFactory
        {
            get
            {
                return OracleClientFactory.Instance;
            }
        }
    }

    /// <summary>
    /// Encryption and Decryption using the Rfc2898DeriveBytes class 
    /// </summary>
    public class EncryptionAlgorithm
    {
        /// <summary>
        /// Encryption key
        /// </summary>
        private const string EncryptionKeyPassword = "ENCRYPTION_KEY_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Encryption salt
        /// </summary>
        private const string EncryptionKeySalt = "ENCRYPTION_KEY_SALT_PLACEHOLDER";

        /// <summary>
        /// Encrypts a string using the class key. 
        /// Encoding is done using System.Text.UnicodeEncoding
        /// </summary>
        /// <typeparam name="T">The type of SymmetricAlgorithm to use for Encryptyion.</typeparam>
        /// <param name="value">String to be encrypted.</param>
        /// <returns></returns>
        public string Encrypt<T>(string value) where T : SymmetricAlgorithm, new()
        {
            var rgb = new Rfc2898DeriveBytes(EncryptionKeyPassword, Encoding.Unicode.GetBytes(EncryptionKeySalt));

            var algorithm = new T();     //SymmtricAlgorithm is an abstract class. No Default constructor. Need to explicitly specify the Algorithm to use.
            var rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);   //KeySize property is the size, in bits, of the secret key used by the symmetric algorithm.
            var rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);  //BlockSize propery is the block size, in bits, of the cryptographic operation.

            var transform = algorithm.CreateEncryptor(rgbKey, rgbIV);

            using (var buffer = new MemoryStream())
            {
                using (var stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
                {
                    using (var writer = new StreamWriter(stream, Encoding.Unicode))
                    {
                        writer.Write(value);
                    }
                }

                return Convert.ToBase64String(buffer.ToArray());
            }
        }

        /// <summary>
        /// Decrypts a string using the class key. 
        /// </summary>
        /// <typeparam name="T">The type of SymmetricAlgorithm to use for Decryptyion.</typeparam>
        /// <param name="text">String to be decrypted.</param>
        /// <returns></returns>
        public string Decrypt<T>(string text) where T : SymmetricAlgorithm, new()
        {
            var rgb = new Rfc2898DeriveBytes(EncryptionKeyPassword, Encoding.Unicode.GetBytes(EncryptionKeySalt));

            var cipher = new T();
            var rgbKey = rgb.GetBytes(cipher.KeySize >> 3);
            var rgbIV = rgb.GetBytes(cipher.BlockSize >> 3);

            var transform = cipher.CreateDecryptor(rgbKey, rgbIV);

            using (var buffer = new MemoryStream(Convert.FromBase64String(text)))
            {
                using (var stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
                {
                    using (var reader = new StreamReader(stream, Encoding.Unicode))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }

    /// <summary>
    /// This class provides support for Encryption and Decryption of valuesusing 
    /// Unicode and Base64 encoding. This acts as a wrapper class to the System.Text.UnicodeEncoding class
    /// </summary>
    public class EncryptionUtility
    {
        /// <summary>
        /// Encryption key
        /// </summary>
        private const string EncryptionKeyPassword = "ENCRYPTION_KEY_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Encryption salt
        /// </summary>
        private const string EncryptionKeySalt = "ENCRYPTION_KEY_SALT_PLACEHOLDER";

        /// <summary>
        /// Encrypts a string to Unicode encoded base64 string.
        /// </summary>
        /// <param name="input">String to be encrypted</param>
        /// <returns></returns>
        public static string Encrypt(string input)
        {
            byte[] buffer = Encoding.Unicode.GetBytes(input);
            string output = Convert.ToBase64String(buffer);

            return output;
        }

        /// <summary>
        /// Decrypts a base64 encoded string to unicode string.
        /// </summary>
        /// <param name="base64Input">Input string.</param>
        /// <returns></returns>
        public static string Decrypt(string base64Input)
        {
            byte[] inputBuffer = Convert.FromBase64String(base64Input);
            string output = Encoding.Unicode.GetString(inputBuffer, 0, inputBuffer.ToArray().Length);

            return output;
        }
    }
}

namespace TelteZa
{
    /// <summary>
    /// This class is helper class to handle code get from Rakshak and use it in Pramaan project.
    /// It will helps to convert and manipulate data as per requirement.
    /// </summary>
    public static class DALHelper
    {       
        public static object getAssemblyInstance(string vLibraryName, string vCreateInstance, out string vError)
        {
            vError = string.Empty;

            if (string.IsNullOrWhiteSpace(vLibraryName))
                return null;

            string llPath = HostingEnvironment.ApplicationPhysicalPath + @"bin\" + vLibraryName.Trim() + ".dll";

            //Validation to check whether path exist or not
            if (!File.Exists(llPath))
                throw (new Exception(vLibraryName + " library file does not exist or denied access " + llPath + "."));

            object instance = null;
            try
            {
                if (!File.Exists(llPath))
                {
                    vError = "Required library file doesn't exist. Library file::" + vLibraryName.Trim() + ".";
                    throw (new Exception(vError));
                }

                if (File.Exists(llPath))
                {
                    Assembly a = Assembly.LoadFile(llPath);
                    instance = a.CreateInstance(vCreateInstance, true);
                    vError = string.Empty;
                }
            }
            catch (Exception llEx)
            {
                vError = "Unable to load library or create instance. Library file::" + vLibraryName.Trim() + ". " + llEx.Message;
            }

            return instance;
        }

        public static string GetRakshakErrorString(Type vType, object vInstance, MethodInfo vMethodInfo)
        {
            string llErrorString = string.Empty;
            FieldInfo[] lcType = vType.GetFields();
            for (int i = 0; i < lcType.Length - 1; i++) // Length -1 in order to consider Enum count less than 1.
            {
                if (vMethodInfo.Name == "BoidTransferInVerification" && lcType[i].Name == "gcVerifyer_Error_Code")
                {
                    llErrorString = Convert.ToString(lcType[i].GetValue(vInstance));
                    break;
                }
                else if (vMethodInfo.Name == "GetBOIDDetails" && lcType[i].Name == "gcGetBOIDDetails_Error_Code")
                {
                    llErrorString = Convert.ToString(lcType[i].GetValue(vInstance));
                    break;
                }
                else if (vMethodInfo.Name == "BoidExistsInNSDLCDSLCore" && lcType[i].Name == "gcUniveralBOID_Error_Code")
                {
                    llErrorString = Convert.ToString(lcType[i].GetValue(vInstance));
                    break;
                }
                else if (vMethodInfo.Name == "ValidateTransaction" && lcType[i].Name == "gcTransactionStatementSoT_Error_Code")
                {
                    llErrorString = Convert.ToString(lcType[i].GetValue(vInstance));
                    break;
                }
            }
            return llErrorString;

        }

        /// <summary>
        /// Workflow:
        /// 
        /// 1) Load Assembly Library based in vLibraryName parameter.
        /// 2) Get Method object to invoke method based on method name provided in last step and also pass parameter values and captured result.
        /// 
        /// Gets the instance of Assembly(vLibraryName) create instance, called method and return result object in form of Dataset.
        /// </summary>
        /// <param name="vClassName">pass the class name.</param>
        /// <param name="vMethodName">pass the method name.</param>
        /// <param name="vParameters">pass the method parameters.</param>
        /// <param name="vError">returns the error code.</param>
        /// <returns></returns>
        public static DataSet GetRakshakMethodDataSet(string vClassName, string vMethodName, object[] vParameters, out string vError)
        {
            DataSet llDataSet = new DataSet();

            try
            {
                var lcInstance = getAssemblyInstance("ldNSDLDLL", vClassName, out vError);

                if (!string.IsNullOrWhiteSpace(vError) && vError.Substring(0, 2) != "01")
                    throw new Exception(vError);

                Type lcType = lcInstance.GetType();
                MethodInfo lcMethod = lcType.GetMethod(vMethodName);
                object result = lcMethod.Invoke(lcInstance, vParameters);

                vError = GetRakshakErrorString(lcType, lcInstance, lcMethod);
                if (!string.IsNullOrWhiteSpace(vError) && vError.Substring(0, 2) != "01")
                    throw new Exception(vError);

                // Add DataTable into dataset and Dataset has already cast by called method in Rakshak, no need to convert it.
                if (vMethodName.Contains("GetBOIDDetails"))
                {
                    DataTable lcData = (DataTable)result;
                    if (lcData != null)
                        llDataSet.Tables.Add(lcData);
                }
                else
                    llDataSet = (DataSet)result;
            }
            catch (Exception llEx)
            {
                vError = " -- " + llEx.Message;
                throw new Exception(vError);
            }
            return RemoveSpaceFromColumnName(llDataSet);
        }

        public static string[] GetColumnNames(this DataTable vDataTable)
        {
            string[] llColumnNames = new string[vDataTable.Columns.Count];
            for (int i = 0; i < vDataTable.Columns.Count; i++)
            {
                llColumnNames[i] = vDataTable.Columns[i].ColumnName;
            }
            return llColumnNames;
        }

        public static DataSet RemoveSpaceFromColumnName(this DataSet vDataSet)
        {
            if (vDataSet == null)
                return vDataSet;

            if (vDataSet.Tables.Count > 0)
            {
                foreach (DataTable dataTable in vDataSet.Tables)
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            DataColumn column = dataTable.Columns[i];
                            if (column.ColumnName.Contains(" "))
                            {
                                string newColumn = column.ColumnName.Replace(" ", "");
                                dataTable.Columns[i].ColumnName = newColumn;
                            }
                        }
                    }
                }
            }
            return vDataSet;
        }
    }
}
