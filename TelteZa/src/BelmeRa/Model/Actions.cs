using System;
using BelmeRa.DAL.Reports;
using Oracle.ManagedDataAccess.Client;

namespace BelmeRa.Model.Actions
{
    /// <summary>
    /// Checks a depository statement's connection by recording the statement's use in the option
    /// history through it.
    /// </summary>
    public partial class ValidateConnection
    {
        public OracleConnection OraConnection { get; set; }

        /// <summary>
        /// Runs the OptionHistory procedure with the firm, client, form and product. Returns "200"
        /// when it ran, else the database's message.
        /// </summary>
        public string OptionHistory(int lnFirmnumber, string lcClientcode, string lcFormname, string lcProduct)
        {
            try
            {
                ReportDAL.Ld_Procedure(OraConnection, nameof(OptionHistory), new object[] { lnFirmnumber, lcClientcode, lcFormname, lcProduct }, new int[0]);
                return "200";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
