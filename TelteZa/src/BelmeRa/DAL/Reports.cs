using System;
using System.Data;
using System.IO;
using System.Linq;
using BelmeRa.Model.Authentication;
using BelmeRa.Model.Reports;
using Oracle.ManagedDataAccess.Client;
using TelteZa;

namespace BelmeRa.DAL.Reports
{
    /// <summary>
    /// The database calls of the depository statements. The connection is the user's login on the
    /// statement database (the password as EncryptionUtility encoded it). Each member runs the
    /// stored procedure named after it with the caller's values in order and hands back its result
    /// sets under the names the callers read them by.
    /// </summary>
    public partial class ReportDAL
    {
        public OracleConnection currentDatabase;

        public ReportDAL(UserSC loUser)
        {
            currentDatabase = new OracleConnection(ConnectDatabase.getConnectionString(new UserObject(loUser.LoginName, EncryptionUtility.Decrypt(loUser.Password), loUser.DataString)));
        }

        public DataTable MobCompanyDet(int lnFirmnumber)
        {
            return Ld_Procedure(currentDatabase, nameof(MobCompanyDet), new object[] { lnFirmnumber }, new int[0], "CompanyDetails").Tables[0];
        }

        /// <summary>
        /// The note printed under a statement. The client master rows go to the procedure as their
        /// XML text; the note is the first value it gives back, empty when it gives none.
        /// </summary>
        public string GetReportsNotes(DataTable loBOMaster, string lcOption)
        {
            StringWriter loRows = new StringWriter();
            if (loBOMaster != null)
                loBOMaster.WriteXml(loRows);
            DataTable loNotes = Ld_Procedure(currentDatabase, nameof(GetReportsNotes), new object[] { loRows.ToString(), lcOption }, new int[0], "Notes").Tables[0];
            return loNotes.Rows.Count > 0 ? Convert.ToString(loNotes.Rows[0][0]) : string.Empty;
        }

        // A statement's search criteria go to its procedure as their values in declared order.
        protected static object[] CriteriaValues(object loCriteria)
        {
            return loCriteria.GetType().GetProperties().Select(p => p.PropertyType.IsEnum ? Convert.ToInt32(p.GetValue(loCriteria)) : p.GetValue(loCriteria)).ToArray();
        }

        /// <summary>
        /// Runs the procedure with the values in order and one cursor output for each table named.
        /// The values at taInOut are passed both ways and read back into taValues. The tables come
        /// back under those names, empty when the procedure gives no rows.
        /// </summary>
        internal static DataSet Ld_Procedure(OracleConnection loConnection, string tcProcedure, object[] taValues, int[] taInOut, params string[] taTables)
        {
            DataSet loDataSet = new DataSet();
            OracleCommand loCommand = new OracleCommand(tcProcedure, loConnection) { CommandType = CommandType.StoredProcedure };
            for (int i = 0; i < taValues.Length; i++)
            {
                OracleParameter loParameter = loCommand.Parameters.Add("p" + (i + 1), taValues[i] ?? DBNull.Value);
                if (taInOut.Contains(i))
                {
                    loParameter.Direction = ParameterDirection.InputOutput;
                    loParameter.Size = 4000;
                }
            }
            using (OracleDataAdapter loAdapter = new OracleDataAdapter(loCommand))
            {
                for (int i = 0; i < taTables.Length; i++)
                {
                    loCommand.Parameters.Add("io_" + taTables[i], OracleDbType.RefCursor, null, ParameterDirection.Output);
                    loAdapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, taTables[i]);
                    loDataSet.Tables.Add(taTables[i]);
                }
                loAdapter.Fill(loDataSet);
            }
            foreach (int i in taInOut)
                taValues[i] = loCommand.Parameters[i].Value;
            return loDataSet;
        }
    }

    public partial class ReportTranStDAL : ReportDAL
    {
        public ReportTranStDAL(UserSC loUser) : base(loUser) { }

        public DataSet GetClientTranStReport(TransactionSC loTransactions)
        {
            return Ld_Procedure(currentDatabase, nameof(GetClientTranStReport), CriteriaValues(loTransactions), new int[0], "BOMaster", "Transaction", "str");
        }
    }

    public partial class ReportFinancialStDAL : ReportDAL
    {
        public ReportFinancialStDAL(UserSC loUser) : base(loUser) { }

        public DataSet GetClientFinancialStReport(FinancialSC loFinancial)
        {
            return Ld_Procedure(currentDatabase, nameof(GetClientFinancialStReport), CriteriaValues(loFinancial), new int[0], "BOMaster", "str");
        }
    }

    public partial class ReportHoldingStDAL : ReportDAL
    {
        public ReportHoldingStDAL(UserSC loUser) : base(loUser) { }

        /// <summary>
        /// The latest date the client holds securities on, on or before the date given; empty when
        /// there is none.
        /// </summary>
        public string GetHoldingDate(int lnFirmnumber, string lcClientcode, string lcDate)
        {
            DataTable loDates = Ld_Procedure(currentDatabase, nameof(GetHoldingDate), new object[] { lnFirmnumber, lcClientcode, lcDate }, new int[0], "HoldingDate").Tables[0];
            return loDates.Rows.Count > 0 ? Convert.ToString(loDates.Rows[0][0]) : string.Empty;
        }

        /// <summary>
        /// The client's holding as on the holding date. The procedure hands back the closing date it
        /// valued the holding on (the one given, or its own when none is given), the company's name
        /// and its code.
        /// </summary>
        public DataSet GetClientHoldingReport(int lnFirmnumber, string lcClientcode, string lcHoldingdate, bool lbShowValue, string lcFinancialyear, ref string lcClosingdate, ref string lcCompanyname, ref string lcCompanycode)
        {
            object[] laValues = { lnFirmnumber, lcClientcode, lcHoldingdate, lbShowValue, lcFinancialyear, lcClosingdate, lcCompanyname, lcCompanycode };
            DataSet loHolding = Ld_Procedure(currentDatabase, nameof(GetClientHoldingReport), laValues, new[] { 5, 6, 7 }, "Holding");
            lcClosingdate = Convert.ToString(laValues[5]);
            lcCompanyname = Convert.ToString(laValues[6]);
            lcCompanycode = Convert.ToString(laValues[7]);
            return loHolding;
        }
    }
}
