/*
 * Exposes the IZendaDor service operations by handing each call to TelteZaClass and returning its
 * string result unchanged. Every method builds a fresh TelteZaClass instance, so this class keeps
 * no state between calls and imposes no call order. Most arguments pass through as received.
 * GetInitSettings supplies the application base directory itself, and OptionHistory transforms the
 * operator value before forwarding it.
 */
using TelteZa;
using System;
using System.Web;
using System.Xml.Serialization;
using ZendaDor;


namespace ZendaDor
{
    [WCFFaultBehavior]
    public partial class ZendaDor : IZendaDor
    {
        #region Common Service Operations
        #region Common Operations

        public ZendaDor()
        {
        }

        public string GetInitSettings()
        {
            // The current AppDomain's base directory serves as the application path. The settings
            // lookup therefore depends on where the service is hosted, not on any caller input.
            string lcAppPath = System.AppDomain.CurrentDomain.BaseDirectory;

            TelteZaClass obj = new TelteZaClass();
            return obj.GetInitSettings(lcAppPath);
        }
        /// <summary>
        /// Passes the firm number, financial year, branch and data string through unchanged.
        /// Whatever string TelteZaClass returns becomes the service reply.
        /// </summary>
        public string Initconnection(string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            TelteZaClass objTelteZa = new TelteZaClass();
            return objTelteZa.Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);
        }
       
        #endregion

        #region User Operations

        /// <summary>
        /// The SQL text and login OTP are forwarded exactly as received. This method does no
        /// checking of any argument.
        /// </summary>
        public string SingleLoginAccess(string lcFirmNumber, string lcUserId, string lcPassword, string lcConnectTo, string p_sql, string tcLoginOTP)
        {
            TelteZaClass objTelteZa = new TelteZaClass();
            return objTelteZa.SingleLoginAccess(lcFirmNumber, lcUserId, lcPassword, lcConnectTo, p_sql, tcLoginOTP);
        }
         
        public string CheckAccess(string lcSoftware, string lcUserId, string lcPassword, string lcConnectTo, short lnFirmNumber, long lnDpid, string lcFirmNumber, string p_SQL, bool isFingerPrint)
        {
            TelteZaClass obj = new TelteZaClass();
            return obj.CheckAccess(lcSoftware, lcUserId, lcPassword, lcConnectTo, lnFirmNumber, lnDpid, lcFirmNumber, p_SQL, 0);
        }

        /// <summary>
        /// Takes the same nine parameters, in the same order, as UnlockAccount. The two calls share
        /// one shape and differ only in the TelteZaClass method they reach.
        /// </summary>
        public string ForgetPassword(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo)
        {
            TelteZaClass obj = new TelteZaClass();
            return obj.ForgetPassword(lcFirmNumber, lcClientCode, lcEmailId, lcPanId, lcDateOfBirth, lcUserMobile, lcSendPwdVia, lcSoftware, lcConnectTo);
        }

        public string ChangePassword(string lcFirmNumber, string lcClientCode, string lcCurPassword, string lcNewPassword, string lcSoftware, string lcConnectTo)
        {
            TelteZaClass obj = new TelteZaClass();
            return obj.ChangePassword(lcFirmNumber, lcClientCode, lcCurPassword, lcNewPassword, lcSoftware, lcConnectTo);
        }

        public string UnlockAccount(string lcFirmNumber, string lcClientCode, string lcEmailId, string lcPanId, string lcDateOfBirth, string lcUserMobile, string lcSendPwdVia, string lcSoftware, string lcConnectTo)
        {
            TelteZaClass obj = new TelteZaClass();
            return obj.UnlockAccount(lcFirmNumber, lcClientCode, lcEmailId, lcPanId, lcDateOfBirth, lcUserMobile, lcSendPwdVia, lcSoftware, lcConnectTo);
        }


        #endregion



        public string OptionHistory(string lcFirmnumber, string cOperator, string cMenuLevelname, string cMenuname, string nAspuniqueid, string NACCESSEDFROM, string cLogincomputer, string lcDataString, string lcFinancialYear, string lcBranchId)
        {
            TelteZaClass obj = new TelteZaClass();
            // cOperator is overwritten with the result of Decodethestring(cOperator, true).
            // OptionHistory therefore receives the transformed value rather than the raw argument;
            // the same TelteZaClass instance does both steps.
            cOperator = obj.Decodethestring(cOperator, true);
            return obj.OptionHistory(lcFirmnumber, cOperator, cMenuLevelname, cMenuname, nAspuniqueid, NACCESSEDFROM, cLogincomputer, lcDataString, lcFinancialYear, lcBranchId);
        }
        #endregion


        /// <summary>
        /// The client code and user action go straight to TelteZaClass.getPaymentdetails together
        /// with the firm, year, branch and data string.
        /// </summary>
        public string getPaymentdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode, string tcUserAction)
        {
            TelteZaClass obj = new TelteZaClass();
            return obj.getPaymentdetails(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcClientcode, tcUserAction);
        }


    }
}
