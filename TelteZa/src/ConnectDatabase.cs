/*
 * Wraps Oracle access for one set of credentials: the constructor copies them from a UserObject,
 * ConnectToDatabase builds an Enterprise Library GenericDatabase, and GetData, GetDataReader and
 * ExecuteQuery run raw SQL text through it. ConnectToDatabase must run first, since those methods
 * use currentDatabase. The Old methods instead use the OracleConnection in conn, which only
 * ConnectToDatabaseOld opens. Failures are written through WriteMessageLog to LDErrorMobile.txt in
 * the application base directory, with the password dropped from the logged connection string.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using TelteZa;

namespace TelteZa
{
    public class ConnectDatabase
	{
		/// <summary>
		/// Kept so ConnectToDatabase can build the connection string later from the same
		/// credentials.
		/// </summary>
		UserObject currUserObject;
	
		/// <summary>
		/// Assigned only by ConnectToDatabaseOld; GetDataOld and ExecuteQueryOld read it.
		/// </summary>
		OracleConnection conn;

		/// <summary>
		/// Null until ConnectToDatabase assigns it; GetData, GetDataReader, ExecuteQuery and
		/// GetConnectionStringForLog all dereference it.
		/// </summary>
		public Microsoft.Practices.EnterpriseLibrary.Data.Database currentDatabase;

		public ConnectDatabase(UserObject ObjUser)
		{
			
			this.userName = ObjUser.UserName;
			this.password = ObjUser.Password;
			this.connectTo = ObjUser.ConnectTo;
			currUserObject = ObjUser;
		}

		string procedureOutput = null;
		OracleConnection convPrnt1;
		string userName = "";
		string password = "";
		string connectTo = "";

		public bool ConnectToDatabase()
		{
				
			try
			{
				currentDatabase = GetDatabase(currUserObject);
			}
			catch (Exception ex)
			{
				string lcMessage = "ConnectToDatabase to Connection Error : " + this.conn.State.ToString() +
					System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message;
                WriteMessageLog(lcMessage);
			}
			return true;
		}

		private void _connection_InfoMessage(object sender, OracleInfoMessageEventArgs e)
		{
			convPrnt1.InfoMessage -= new OracleInfoMessageEventHandler(_connection_InfoMessage);
			procedureOutput = e.Message.Substring(e.Message.IndexOf(":") + 1).Trim();
		}
 		
		public Microsoft.Practices.EnterpriseLibrary.Data.Database GetDatabase(UserObject vCurrUserObj)
		{
			string lcConnectionName = string.Empty;
			string constr = string.Empty;

			try
			{
				// Min Pool Size=500 asks the Oracle provider to keep at least 500 pooled
				// connections for this connection string.
				constr = string.Format("Data Source={0};User Id={1};Password={2};Min Pool Size=500;",
						vCurrUserObj.ConnectTo, vCurrUserObj.UserName, vCurrUserObj.Password);
				// Creating the GenericDatabase only stores the string and factory; a wrong
				// password or unreachable source surfaces on the first query.
				return new GenericDatabase(constr, OracleDataAccess.DbProviderFactory);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Builds the same string as GetDatabase without creating a database; a null vCurrUserObj
		/// throws on member access, and the catch turns that into a null result.
		/// </summary>
		public static string getConnectionString(UserObject vCurrUserObj)
		{
			try
			{
				return string.Format("Data Source={0};User Id={1};Password={2};Min Pool Size=500;",
						vCurrUserObj.ConnectTo, vCurrUserObj.UserName, vCurrUserObj.Password);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Loads ldNSDLDLL.DLL from the application base directory and creates the named type,
		/// ignoring case; LoadFile throws if the file is missing, and a type that is not found
		/// gives null.
		/// </summary>
		internal static System.Data.Common.DbProviderFactory LoadProviderFactory()
		{
			string assemblyLocation = string.Format(@"{0}\ldNSDLDLL.DLL",
			    System.AppDomain.CurrentDomain.BaseDirectory);
			var assemblyFrom = System.Reflection.Assembly.LoadFile(assemblyLocation);
			dynamic factory = assemblyFrom.CreateInstance("LdNsdlDLL.OracleDataAccess", true);
			return factory;
		}

		/// <summary>
		/// Returns false only when Open throws; with any of the three credentials empty it skips
		/// connecting and returns true, leaving conn unset.
		/// </summary>
		public bool ConnectToDatabaseOld()
		{
			if (userName != "" && password != "" && connectTo != "")
			{
				string connStr = "Data Source=" + this.connectTo + ";" +
					"User Id=" + this.userName + ";" +
					"Password=" + this.password + ";" + "Min Pool Size=500;";
				conn = new OracleConnection(connStr);
				try
				{
					conn.Open();
				}
				catch (Exception ex)
				{
					string lcMessage = "ConnectToDatabase to Connection Error : " + this.conn.State.ToString() +
						System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message;
                    WriteMessageLog(lcMessage);
			
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Parses the connection string into key/value pairs so the Password key can be removed
		/// before logging; the builder matches keys without regard to case.
		/// </summary>
		private string GetConnectionStringForLog()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = this.currentDatabase.ConnectionString;
			builder.Remove("Password");
			return builder.ConnectionString;
		}

		/// <summary>
		/// Loads the query result into a DataSet table named RecordSet and returns the first table;
		/// any error is logged with the password-free connection string and rethrown.
		/// </summary>
		public DataTable GetData(string lcQuery)
		{
			DataSet lcDSSet = new DataSet();
			DbCommand SqlCom = this.currentDatabase.GetSqlStringCommand(lcQuery);
			try
			{
				this.currentDatabase.LoadDataSet(SqlCom, lcDSSet, "RecordSet");
				SqlCom.Dispose();
				return lcDSSet.Tables[0];
			}
			catch (Exception ex)
			{
				string lcMessage = "ConnectToDatabase to Connection Error : " + GetConnectionStringForLog() +
					System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message;
                WriteMessageLog(lcMessage);
				throw;
			}
			finally
			{
				if (SqlCom != null)
					SqlCom.Dispose();
			}
		}

		/// <summary>
		/// Runs on conn from ConnectToDatabaseOld; the adapter opens conn if it is closed and
		/// closes it again, and errors propagate without being logged.
		/// </summary>
		public DataTable GetDataOld(string lcQuery)
		{
			DataTable lcDTResult = new DataTable();
			lcDTResult.TableName = "RecordSet";
			OracleDataAdapter oda = new OracleDataAdapter();
			OracleCommand SqlCom = new OracleCommand();
			try
			{
				SqlCom.Connection = this.conn;
				SqlCom.CommandText = lcQuery;
				OracleDataAdapter d = new OracleDataAdapter(SqlCom);
				d.Fill(lcDTResult);
			}
			finally
			{
				if (SqlCom != null)
					SqlCom.Dispose();
			}

			return lcDTResult;
		}

		/// <summary>
		/// Opens a separate connection and asks for CommandBehavior.CloseConnection, so closing the
		/// returned reader also closes that connection; the caller must dispose the reader or the
		/// connection stays open.
		/// </summary>
		public DbDataReader GetDataReader(string lcQuery)
		{
			try
			{
				DbCommand SqlCom = this.currentDatabase.GetSqlStringCommand(lcQuery);
				try
				{
					SqlCom.Connection = this.currentDatabase.CreateConnection();
					SqlCom.Connection.Open();

					DbDataReader lcResultReader = SqlCom.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
					SqlCom.Dispose();
					return lcResultReader;
				}
				catch
				{
					// If opening or executing fails, the new connection is disposed here before
					// the outer catch logs and rethrows.
					if (SqlCom.Connection != null)
						SqlCom.Connection.Dispose();
					throw;
				}
				finally
				{
					if (SqlCom != null)
						SqlCom.Dispose();
				}
			}
			catch (Exception ex)
			{
				string lcMessage = "ConnectToDatabase to Connection Error : " + GetConnectionStringForLog() +
					System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message;
                WriteMessageLog(lcMessage);
				throw;
			}
		}

		/// <summary>
		/// Executes directly on conn, so ConnectToDatabaseOld must have opened it; the affected-row
		/// count is discarded.
		/// </summary>
		public void ExecuteQueryOld(string lcQuery)
		{
			OracleCommand cmd = conn.CreateCommand();
			cmd.CommandText = lcQuery;
			int i = cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Runs a non-query through currentDatabase; on failure the message with the query text
		/// goes to WriteMessageLog, a second message is appended to Query.txt in the base
		/// directory, and the exception is rethrown.
		/// </summary>
		public void ExecuteQuery(string lcQuery)
		{
			DbCommand SqlCom = this.currentDatabase.GetSqlStringCommand(lcQuery);
			try
			{
				currentDatabase.ExecuteNonQuery(SqlCom);
				SqlCom.Dispose();
			}
			catch (Exception ex)
			{

				string lcMessage = "ConnectToDatabase to Connection Error : " + GetConnectionStringForLog() +
					System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message + "  Query : " + lcQuery;
                WriteMessageLog(lcMessage);
				string lcExceptionFile = AppDomain.CurrentDomain.BaseDirectory + @"\Query.txt";
				lcMessage = "ExecuteQuery " + "Connection Error : " + GetConnectionStringForLog() +
					System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + ex.Message + " Query : ";
				System.IO.File.AppendAllText(lcExceptionFile, lcMessage);
				throw;
			}
			finally
			{
				if (SqlCom != null)
					SqlCom.Dispose();
			}

		}

		
		/// <summary>
		/// Appends one line ending in the date as dd/MM/yyyy and the time as HH:mm:ss;
		/// FileShare.ReadWrite lets other handles keep the file open for reading and writing
		/// meanwhile. Being static, it also serves callers with no ConnectDatabase instance.
		/// </summary>
		public static void WriteMessageLog(string lcMessage)
		{
			string lcErrFileName = AppDomain.CurrentDomain.BaseDirectory + @"\LDErrorMobile.txt";
			System.IO.FileStream ErrorFile;
			lcMessage = lcMessage + "   " + System.Convert.ToDateTime(DateTime.Today.ToString()).ToString("dd/MM/yyyy") +
				"  " + System.Convert.ToDateTime(DateTime.Now.ToString()).ToString("HH:mm:ss");
			ErrorFile = System.IO.File.Open(lcErrFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
			using (var ErrSWriter = new System.IO.StreamWriter(ErrorFile))
			{
				ErrSWriter.WriteLine(lcMessage);
				ErrSWriter.Close();
			}
		}

	}

	/// <summary>
	/// Carries the user name, password and data source that ConnectDatabase copies in its
	/// constructor and that GetDatabase and getConnectionString format into a connection string;
	/// the parameterless constructor leaves all three null.
	/// </summary>
	public class UserObject
	{
		private string userName;
		private string password;
		private string connectTo; 

		public UserObject()
		{
		}

		public UserObject(string lcUserName, string lcPassword, string lcConnectTo)
		{
			this.UserName = lcUserName;
			this.Password = lcPassword;
			this.ConnectTo = lcConnectTo;
		}

		public string UserName
		{
			get{return userName;}
			set{userName = value;}
		}

		public string Password
		{
			get{return password;}
			set{password = value;}
		}

		public string ConnectTo
		{
			get{return connectTo;}
			set{connectTo = value;}
		}
	}
}
