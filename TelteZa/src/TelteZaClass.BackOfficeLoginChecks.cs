using System;
using System.Data;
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

        // The log-in and password checks run in the back office: each calls the stored procedure
        // named after it on the firm's data source (LD_Data when none is given) with the caller's
        // values, and hands back the text it answers. "-1|" and the reason when it gives none.
        private string LDAttemptCheck(string lcUserId, string lcPassword, bool lbAttemptCheck, string lcFirmNumber, string lcConnectTo)
        {
            return Ld_Check(nameof(LDAttemptCheck), lcFirmNumber, lcConnectTo, lcUserId, lcPassword, lbAttemptCheck);
        }

        private string ClientCodeValidation(string lcClientCode, string lcPassword, bool lbValidate, string lcFirmNumber)
        {
            return Ld_Check(nameof(ClientCodeValidation), lcFirmNumber, "", lcClientCode, lcPassword, lbValidate);
        }

        private string ChangePassword(string lcClientCode, string lcPassword, bool lbCheckPassword, string lcFirmNumber, string lcConnectTo)
        {
            return Ld_Check(nameof(ChangePassword), lcFirmNumber, lcConnectTo, lcClientCode, lcPassword, lbCheckPassword);
        }

        public string ChangePassword(string lcFirmNumber, string lcClientCode, string lcCurPassword, string lcNewPassword, string lcSoftware, string lcConnectTo)
        {
            return Ld_Check(nameof(ChangePassword), lcFirmNumber, lcConnectTo, Decodethestring(lcClientCode, true), Decodethestring(lcCurPassword, true), Decodethestring(lcNewPassword, true), lcSoftware);
        }

        // p_SQL is the log-in's "|"-joined firm, client, password, data source and year.
        private string CheckActivestatus(string p_SQL, string lcUserId)
        {
            return Ld_Check(nameof(CheckActivestatus), p_SQL.Split('|')[0], p_SQL.Split('|')[3], lcUserId);
        }

        private string Ld_Check(string tcProcedure, string lcFirmNumber, string lcConnectTo, params object[] taValues)
        {
            string lcResult = Initconnection(lcFirmNumber, "", "", lcConnectTo);
            DataSet loAnswer = lcResult.Substring(0, 2) == "OK" ? oConn.Ld_Procedure(tcProcedure, taValues) : null;
            lcResult = loAnswer != null && loAnswer.Tables[0].Rows.Count > 0 ? Convert.ToString(loAnswer.Tables[0].Rows[0][0]) : "-1|" + tcProcedure + ": " + (loAnswer == null ? oConn.gcErrormessage : "no answer");
            Kill(oConn);
            return lcResult;
        }
    }
}
