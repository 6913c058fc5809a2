using System;
using System.Data;
using Oracle.ManagedDataAccess.Client;

namespace clientlevel
{
    /// <summary>
    /// The business layer's handle on one Oracle back-office connection. Every call leaves its
    /// outcome in gcErrormessage: "OK" when it ran, "ER " and the provider's message when it
    /// failed. Callers read the first two characters.
    /// </summary>
    public class Cliole
    {
        public OracleConnection gcConn;
        public string gcErrormessage;
        public string gcFirmnumber;
        public string gcLoginipaddress;

        /// <summary>
        /// Opens a connection to the given data source with the given login, closing any connection
        /// held before. Returns gcErrormessage.
        /// </summary>
        public string CCMInitconnection(string tcDataString, string tcUserName, string tcPassword)
        {
            return Connect("Data Source=" + tcDataString + ";User Id=" + tcUserName + ";Password=" + tcPassword + ";");
        }

        internal string Connect(string tcConnectionString)
        {
            OraVfpDiscconect();
            try
            {
                gcConn = new OracleConnection(tcConnectionString);
                gcConn.Open();
                gcErrormessage = "OK";
            }
            catch (Exception ex)
            {
                gcErrormessage = "ER " + ex.Message;
            }
            return gcErrormessage;
        }

        public void OraVfpDiscconect()
        {
            if (gcConn != null)
            {
                gcConn.Close();
                gcConn.Dispose();
                gcConn = null;
            }
        }

        /// <summary>
        /// Runs the statement on the open connection and returns what it gives back, or null when
        /// it fails. A PL/SQL block's :io_cursor and :issuccess binds are bound as outputs.
        /// </summary>
        public DataTable Ld_Datatable(string tcCommandText)
        {
            try
            {
                DataTable loTable = new DataTable();
                OracleCommand loCommand = new OracleCommand(tcCommandText, gcConn) { BindByName = true };
                if (tcCommandText.IndexOf(":issuccess", StringComparison.OrdinalIgnoreCase) >= 0)
                    loCommand.Parameters.Add("issuccess", OracleDbType.Varchar2, null, ParameterDirection.Output).Size = 4000;
                if (tcCommandText.IndexOf(":io_cursor", StringComparison.OrdinalIgnoreCase) >= 0)
                    loCommand.Parameters.Add("io_cursor", OracleDbType.RefCursor, null, ParameterDirection.Output);
                using (OracleDataAdapter loAdapter = new OracleDataAdapter(loCommand))
                {
                    loAdapter.Fill(loTable);
                }
                gcErrormessage = "OK";
                return loTable;
            }
            catch (Exception ex)
            {
                gcErrormessage = "ER " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Runs the stored procedure with the values in order, its rows coming back through the
        /// io_cursor output. The values at taInOut are passed both ways and read back into
        /// taValues. Returns null when the call fails.
        /// </summary>
        internal DataSet Ld_Procedure(string tcProcedure, object[] taValues, params int[] taInOut)
        {
            return Ld_Procedure(tcProcedure, 1, taValues, taInOut);
        }

        /// <summary>
        /// As above, for a procedure that gives back tnCursors result sets (io_cursor, io_cursor2,
        /// ...), one table each.
        /// </summary>
        internal DataSet Ld_Procedure(string tcProcedure, int tnCursors, object[] taValues, params int[] taInOut)
        {
            try
            {
                DataSet loDataSet = new DataSet();
                OracleCommand loCommand = new OracleCommand(tcProcedure, gcConn) { CommandType = CommandType.StoredProcedure };
                for (int i = 0; i < taValues.Length; i++)
                {
                    OracleParameter loParameter = loCommand.Parameters.Add("p" + (i + 1), taValues[i] ?? DBNull.Value);
                    if (Array.IndexOf(taInOut, i) >= 0)
                    {
                        loParameter.Direction = ParameterDirection.InputOutput;
                        loParameter.Size = 4000;
                    }
                }
                for (int i = 1; i <= tnCursors; i++)
                    loCommand.Parameters.Add(i == 1 ? "io_cursor" : "io_cursor" + i, OracleDbType.RefCursor, null, ParameterDirection.Output);
                using (OracleDataAdapter loAdapter = new OracleDataAdapter(loCommand))
                {
                    loAdapter.Fill(loDataSet);
                }
                foreach (int i in taInOut)
                    taValues[i] = loCommand.Parameters[i].Value;
                gcErrormessage = "OK";
                return loDataSet;
            }
            catch (Exception ex)
            {
                gcErrormessage = "ER " + ex.Message;
                return null;
            }
        }
    }
}
