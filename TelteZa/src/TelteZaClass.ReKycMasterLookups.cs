/*
 * Serves lookups of master reference data (banks, IFSC codes, depository participants, address
 * proofs, nationality, residential status, countries, states, cities, occupations) as string
 * results for a calling client. Most methods follow one pattern: Initconnection prepares the
 * shared oConn field and returns a status, the rest runs only when that status starts with "OK",
 * an EkycData call returns a DataTable, and DataTableToJSONWithJSONNet turns it into JSON. Success
 * is prefixed "Yes" and a caught exception becomes "No" plus its message. Each method that opens a
 * connection calls Kill on oConn before it returns, so oConn cannot be reused afterwards.
 * getbankresponce adds an attempt-count check around a bank account verification call.
 * UploadDocimageData writes base64 files to disk, and getPannumber returns a raw DataTable.
 */
using App.Models;
using clientlevel;
using CCMMobile;
using Ekyc;
using Ionic.Zip;
using ldNSDLDLL;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using Newtonsoft.Json;
using NSDLMarginPledgeAPI;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Web;
using System.Web.Configuration;

namespace TelteZa
{
	public partial class TelteZaClass
	{
		/// <summary>
		/// Returns the bank master rows for tcBankcode as "Yes" plus JSON. When Initconnection does
		/// not report "OK", its own message is returned unchanged so the caller sees why the
		/// connection failed.
		/// </summary>
		public string getBankmasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcBankcode)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			// Initconnection fills this.oConn, which the EkycData call below reads; the returned
			// text is only a status string.
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getBankmasterdetails(this.oConn, tcBankcode, false, true);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			else
			{
				text2 = text;
			}
			ekycdata = null;
			// Kill sits outside the try, so the connection is released on success, on a caught
			// exception and on a failed status alike.
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Filters the IFSC master by code, bank name, city and state. This method has no else
		/// branch, so a failed Initconnection leaves text2 empty and the caller gets an empty
		/// string, not the connection message.
		/// </summary>
		public string getIFSCmaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcIfsccode, string tcBankname, string tcBankcity, string tcBankstate)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getIFSCmaster(this.oConn, tcIfsccode, tcBankname, tcBankcity, tcBankstate, true, false);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// With lcReturndpname "N" (the default), or with a blank tcDpid, the whole DP table is
		/// returned as JSON. With "Y" and a DP id, only that participant's name is returned.
		/// </summary>
		public string getDPMaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcDpid = "", string lcReturndpname = "N")
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getDPMaster(this.oConn, tcDpid, true, false);
					// Example: tcDpid "" with lcReturndpname "Y" still takes this branch because
					// the id is blank, and all rows are serialized.
					if (!(lcReturndpname == "Y") || string.IsNullOrWhiteSpace(tcDpid))
					{
						text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
						text2 = "Yes" + text3;
					}
					else if (dataTable.Rows.Count > 0)
					{
						// Only the first row's DPNAME is used. With zero rows neither branch sets
						// text2, and the method returns an empty string.
						text2 = "Yes" + Convert.ToString(dataTable.Rows[0]["DPNAME"]);
					}
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Reads a configuration flag before opening the connection, and that flag decides whether
		/// the address proof lookup gets true as its third argument.
		/// </summary>
		public string getKraAddressProof(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			// Only the exact value "Y" switches the option on. The table written to the out
			// parameter is discarded on the next line.
			string webConfigColl = this.getWebConfigColl("ShowInActiveStatusInKRADropdown", true, out dataTable, "", "");
			dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getKraAddressProof(this.oConn, false, webConfigColl == "Y");
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Returns the nationality list as "Yes" plus JSON, or "No" plus the error text.
		/// </summary>
		public string getNationality(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getNationality(this.oConn, false);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Returns the residential status list in the same "Yes"/"No" form as the other lookups.
		/// </summary>
		public string getResidentialstatus(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getResidentialstatus(this.oConn, false);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Returns the cities that match tcCountry and tcState; how those values filter is decided
		/// inside EkycData.
		/// </summary>
		public string getCitymasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcCountry, string tcState)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getCitymasterdetails(this.oConn, tcCountry, tcState, false);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Returns the full country list; the method takes no filter.
		/// </summary>
		public string getCountrymasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getCountrymasterdetails(this.oConn, false);
					text3 = this.DataTableToJSONWithJSONNet(dataTable, null);
					text2 = "Yes" + text3;
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Returns the states for tcCountry, serialized and prefixed in a single step.
		/// </summary>
		public string getStatemasterdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcCountry)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getStatemasterdetails(this.oConn, tcCountry, false);
					text2 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable, null);
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Runs a bank account verification, guarded by an attempt count. The result is "Yes" or
		/// "No", then JSON, then " : " and the extra text that the verification call hands back
		/// through its ref argument. Database errors come back as the gcErrormessage text, and a
		/// failed OptionHistory status is returned as it stands.
		/// </summary>
		public string getbankresponce(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode, string lcDataString, string tcBankacnumber, string tcIfsccode, string tcMobile, string tcEmaild, string tcClientname)
		{
			string text = "";
			string value = "";
			string cmdText = string.Empty;
			string text2 = string.Empty;
			string s = string.Empty;
			string text3 = "";
			string text4 = string.Empty;
			// The client code arrives encoded and is decoded before it is passed to OptionHistory.
			lcClientCode = this.Decodethestring(lcClientCode, true);
			DataTable dataTable = new DataTable();
			bool flag = true;
			// OptionHistory takes the bank-detail column list, and its return value gates the rest
			// in the same way an Initconnection status does.
			text = this.OptionHistory(lcFirmNumber, lcClientCode, "RESIDENTIAL", "SNO,BANKNAME,ACCOUNTNO,IFSCCODE,DEFAULTBANKACC,NEFTRTGSCODE,ACCTYPE,MICRCODE,PHYSICALFLAG,BRANCHNAME,BRANCHADDRESS1,BRANCHADDRESS2,BRANCHADDRESS3,BRANCHADDRESS4,CITY,STATE,COUNTRY,PINCODE,ISVERIFY,VERIFYDATE,ROWID", "Northwind Broking", "Trading", "", lcDataString, lcFinancialYear, lcBranchId);
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					// Reads the maximum attempt setting from the first row of a stored query. An
					// empty result throws here, and the catch turns that into a "No" reply.
					cmdText = StringResources.ReadString(139955);
					DataTable dataTable2 = this.oConn.Ld_Datatable(cmdText);
					text4 = Convert.ToString(dataTable2.Rows[0]["MAXATTEMPT"]);
					// Initconnection is called again before each EkycData call and its status is
					// not checked. Errors from these calls are read from oConn.gcErrormessage
					// instead.
					text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
					dataTable = ekycdata.getPennydropcount(this.oConn, tcBankacnumber, tcIfsccode, false);
					// An error message starting with "No" is logged and returned as the whole
					// result, and the verification is skipped.
					if (this.oConn.gcErrormessage.Substring(0, 2) == "No")
					{
						text3 = this.oConn.gcErrormessage;
						this.WriteMessageLog(text3, false);
					}
					else
					{
						// Five or more recorded attempts for this account and IFSC block the
						// verification. Example: ATTEMPTCOUNT 5 sets flag false, and the reply is
						// "Yes" plus the attempt table JSON plus " : ", because text2 is still
						// empty at this point.
						if (dataTable != null && dataTable.Rows.Count > 0 && Convert.ToInt32(dataTable.Rows[0]["ATTEMPTCOUNT"]) >= 5)
						{
							flag = false;
							text3 = "Please Try After 48Hours!!";
							text3 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable, null) + " : " + text2;
						}
						if (flag)
						{
							text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
							// text4 passes the configured maximum attempts. text2 is passed by ref
							// and collects extra text that is appended after " : " in every reply
							// below.
							dataTable = ekycdata.getbankresponce(this.oConn, tcBankacnumber, tcIfsccode, tcClientname, text4, ref text2, false, false, "Y");
							if (this.oConn.gcErrormessage.Substring(0, 2) == "No")
							{
								text3 = this.oConn.gcErrormessage;
								this.WriteMessageLog(text3, false);
							}
							else
							{
								if (dataTable != null && dataTable.Rows.Count > 0)
								{
									// A STATUS_DESCRIPTION that contains "FAILED" in any letter
									// case makes the method read the attempt count again. The
									// caller then receives the updated count rather than the
									// failed response.
									if (dataTable.Columns.Contains("STATUS_DESCRIPTION") && Convert.ToString(dataTable.Rows[0]["STATUS_DESCRIPTION"]).ToUpper().Contains("FAILED"))
									{
										DataTable dataTable3 = new DataTable();
										text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
										dataTable3 = ekycdata.getPennydropcount(this.oConn, tcBankacnumber, tcIfsccode, false);
										if (dataTable3 != null && dataTable3.Rows.Count > 0)
										{
											// This is still a "Yes" reply, so callers must read
											// the JSON content to tell a failed verification from
											// a successful one.
											text3 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable3, null) + " : " + text2;
										}
										else
										{
											// With no attempt rows, the bank response itself is
											// returned, prefixed "No".
											text3 = "No" + this.DataTableToJSONWithJSONNet(dataTable, null) + " : " + text2;
										}
									}
									else
									{
										// A response without a failure status is returned as it
										// stands. If the table is null or empty, text3 stays empty
										// and the method returns an empty string.
										text3 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable, null) + " : " + text2;
									}
								}
								this.WriteMessageLog(text3, false);
							}
						}
					}
				}
				catch (Exception ex)
				{
					text3 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			else
			{
				text3 = text;
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text3;
		}

		public string getKraOccupation(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcOccupation)
		{
			string text = "";
			string text2 = "";
			string logDescription = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					dataTable = ekycdata.getKraOccupation(this.oConn, tcOccupation, true, false);
					text2 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable, null);
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// lcBase64 and tcFileName are '~'-separated lists that are paired by position. For
		/// example, "AAA~BBB" with "a.jpg~b.jpg" writes a.jpg and b.jpg into UPLOADIMAGESDOCS under
		/// the application base directory, overwriting files of the same name.
		/// </summary>
		public string UploadDocimageData(string lcBase64, string tcFileName)
		{
			string result = "Yes";
			try
			{
				if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + "UPLOADIMAGESDOCS\\"))
				{
					Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory.ToString() + "UPLOADIMAGESDOCS\\");
				}
				string[] array = lcBase64.Split(new char[]
				{
					'~'
				});
				string[] array2 = tcFileName.Split(new char[]
				{
					'~'
				});
				string fullPath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "UPLOADIMAGESDOCS\\");
				// The loop runs over the payloads. Fewer names than payloads throws on array2[i],
				// and extra names are ignored. Files already written before an exception are left
				// on disk.
				for (int i = 0; i < array.Length; i++)
				{
					string fullPath2 = Path.GetFullPath(Path.Combine(fullPath, array2[i]));
					// The resolved path must stay inside the upload folder and must not be the
					// folder itself. "..\x.jpg" resolves outside and is rejected, and an empty
					// name resolves to the folder path of equal length and is rejected too.
					if (!fullPath2.StartsWith(fullPath, StringComparison.OrdinalIgnoreCase) || fullPath2.Length == fullPath.Length)
					{
						throw new ArgumentException("Invalid file name: " + array2[i]);
					}
					// Invalid base64 throws a FormatException, which comes back as "No" plus its
					// message.
					byte[] array3 = Convert.FromBase64String(array[i]);
					File.WriteAllBytes(fullPath2, array3);
				}
			}
			catch (Exception ex)
			{
				this.WriteMessageLog(ex.Message + " : " + ex.StackTrace, false);
				// The error is logged with its stack trace, but the caller receives only the
				// message.
				return "No" + ex.Message;
			}
			return result;
		}

		/// <summary>
		/// Combines two lists in one result: the 'CHK_PER_ADD' settings from the KRA masters and
		/// the occupation master, with the occupations reshaped to the same seven columns.
		/// </summary>
		public string getOthermaster(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcOccupation)
		{
			string text = "";
			string text2 = "";
			string cmdText = string.Empty;
			DataTable dataTable = new DataTable();
			text = this.Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, null, "");
			EkycData ekycdata = new EkycData();
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					// UNION ALL needs matching column counts and order, so occupation rows get a
					// constant ROWNUM of 1, use the description for both SHORTDESC and LONGDESC,
					// and get empty CHECKFOR and SELCODE.
					cmdText = "SELECT ROWNUM, SETTINGTYPE, CODE , SHORTDESC, LONGDESC, CHECKFOR , SELCODE FROM BSEMFDB.KRAMASTERS WHERE SETTINGTYPE = 'CHK_PER_ADD' UNION ALL SELECT 1 AS ROWNUM, 'OCC_TYPE' AS SETTINGTYPE, BSEOCCUPATIONCODE AS CODE, OCCUPATIONDESC AS SHORTDESC, OCCUPATIONDESC AS LONGDESC, '' AS CHECKFOR, '' AS SELCODE FROM BSEMFDB.BSEOCCUPATIONMASTER ";
					DataTable dataTable2 = this.oConn.Ld_Datatable(cmdText);
					cmdText = "";
					text2 = "Yes" + this.DataTableToJSONWithJSONNet(dataTable2, null);
				}
				catch (Exception ex)
				{
					text2 = "No" + ex.Message.ToString();
					this.WriteMessageLog(ex.Message.ToString(), false);
				}
			}
			ekycdata = null;
			this.Kill(this.oConn);
			return text2;
		}

		/// <summary>
		/// Unlike the string methods, this returns a DataTable. The result is null when the query
		/// finds no rows and an empty table when OptionHistory does not report "OK". Exceptions are
		/// rethrown to the caller after logging.
		/// </summary>
		public DataTable getPannumber(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString, string tcClientcode)
		{
			string text = "";
			string logDescription = string.Empty;
			DataTable result = new DataTable();
			text = this.OptionHistory(lcFirmNumber, tcClientcode, "RESIDENTIAL", "Snohome,CLIENTCODE,TITLE,FNAME,MNAME,LNAME,SEX,DOB,FATHERORSPOUSE,ADDRESS1,ADDRESS2,ADDRESS3,CITY,STATE,COUNTRY,PINCODE,MOBILE,PHONEOFF,PHONERES,EMAIL,PAN,OCCUPATION,GROSSINCOME,PEP,RELATION,RELSHIPWITHCLIENT,PEPEXPOSEDON,PEPCATEGORY,RELATEDTO,PERSON,RELEXPOSEUPTO,OTHOCCUPATION,MARITALSTAT,RESIDENTSTAT,NATIONALITY,TAXSTAT,ISVERIFYPP,VERIFYPPDATE,DOCCONFIRMPERADD,DOCTYPE,ADDPROOFDETAILS,CONFIRMPERADD,CORRESPADD1,CORRESPADD2,CORRESPADD3,CORRESPCITY,CORRESPSTATE,CORRESPCOUNTRY,CORRESPPINCODE,CORRESPCORESPON,CURBROKERCODE,CURSUBBROKERCODE,CURCLICODE,CURSRNOFMEM,CURCLINAME,PREBROKERCODE,PRESUBBROKERCODE,PRECLICODE,PRESRNOFMEM,PRECLINAME,BROKPANNO,OTHHOLDINGS,ANNUALGROSSINCOME,DEALFREQUENCY,MARGINPLEDAGFAVSEC,MARGINPLEDAGFAVSECANDAF,INCOMESLAB,INCOMEUPDTATEDATE,FATCADECLARATION,SOURCEOFINCOME,BIRTHCOUNTRY,TAXIDNO,THCOUNTRYNAME,TAXSTATUS,TAXIDTYPE,THCOUNTRYCODE,BIRTHPLACE,R_DELTAG,DATAENTRYBY,DATAENTRYON,APPROVEDBY,APPROVEDON,DEACTIONREASON,HOLD_FLAG,BSEAGENTID,BOID,SEBIREGNO,RELATIONSHIP1,KRANOMINEEPERCENTAGE1,KRANOMINEENAME1,ALPHACODE2,NOMINEEONEDOBDATETIME,KRANOMINEEADDRESS1,NOMINEEONECITY,NOMINEEONESTATE,NOMINEEONECOUNTRY,NOMINEEONEPINCODE,RELATIONSHIP2,KRANOMINEEPERCENTAGE2,KRANOMINEENAME2,ALPHACODE3,NOMINEETWODOBDATETIME,KRANOMINEEADDRESS2,NOMINEETWOCITY,NOMINEETWOSTATE,NOMINEETWOCOUNTRY,NOMINEETWOPINCODE,RELATIONSHIP3,KRANOMINEEPERCENTAGE3,KRANOMINEENAME3,ALPHACODE4,NOMINEETHREEDOBDATETIME,KRANOMINEEADDRESS3,NOMINEETHREECITY,NOMINEETHREESTATE,NOMINEETHREECOUNTRY,NOMINEETHREEPINCODE,CHECKERBY,CHECKERON,CHK_VERIFY_BY,CHK_VERIFY_DT,BRANCHCODE,GUARDIAN_CODE,GUARDIAN_PAN_EXEMPT_FLAG,ADDRESS3SPEC,OLD_BSEAGENTID,AGENTID,STAFFID,REG_DT,INTERNALREMARK,ROWID", "Northwind Broking", "Trading", "", lcDataString, lcFinancialYear, lcBranchId);
			if (text.Substring(0, 2) == "OK")
			{
				try
				{
					// The query text is built by appending stored fragments in a fixed order.
					// Fragments that repeat are part of that sequence, so the order must be kept
					// as written.
					text = StringResources.ReadString(155041);
					text += StringResources.ReadString(155437);
					text += StringResources.ReadString(155741);
					text += StringResources.ReadString(155971);
					text += StringResources.ReadString(156233);
					text += StringResources.ReadString(156365);
					text += StringResources.ReadString(156478);
					text += StringResources.ReadString(156616);
					text += StringResources.ReadString(156725);
					text += StringResources.ReadString(156772);
					text += StringResources.ReadString(156843);
					text += StringResources.ReadString(156900);
					text += StringResources.ReadString(157168);
					text += StringResources.ReadString(157370);
					text += StringResources.ReadString(157650);
					text += StringResources.ReadString(156365);
					text += StringResources.ReadString(157788);
					text += StringResources.ReadString(156616);
					text += StringResources.ReadString(156725);
					text += StringResources.ReadString(157932);
					text += StringResources.ReadString(158005);
					text += StringResources.ReadString(158157);
					text += StringResources.ReadString(158297);
					text += StringResources.ReadString(158412);
					text += StringResources.ReadString(158517);
					text += StringResources.ReadString(158628);
					text += StringResources.ReadString(158812);
					// Single quotes are doubled so that the client code and firm number can sit
					// inside SQL string literals. For example, O'Neil becomes O''Neil, and a null
					// value becomes an empty string.
					text = text + StringResources.ReadString(158954) + (tcClientcode ?? "").Replace("'", "''") + StringResources.ReadString(8240);
					text = text + StringResources.ReadString(159031) + (this.oConn.gcFirmnumber ?? "").Replace("'", "''") + StringResources.ReadString(8240);
					text += StringResources.ReadString(159110);
					text += StringResources.ReadString(159250);
					text += StringResources.ReadString(159386);
					text += StringResources.ReadString(159513);
					text += StringResources.ReadString(159632);
					text += StringResources.ReadString(159745);
					result = this.oConn.Ld_Datatable(text);
					if (result.Rows.Count == 0)
					{
						// This early return skips the Kill at the end of the method, so the
						// connection is released here first.
						this.Kill(this.oConn);
						return null;
					}
				}
				catch (Exception ex)
				{
					this.WriteMessageLog(ex.Message.ToString(), false);
					this.Kill(this.oConn);
					// Only the message is carried over, so the caller loses the original exception
					// type and stack trace.
					throw new Exception(ex.Message.ToString());
				}
			}
			else
			{
				// The log entry names this method and holds the failed status text.
				this.WriteMessageLog(MethodBase.GetCurrentMethod().Name + " : " + text, false);
			}
			this.Kill(this.oConn);
			return result;
		}
	}
}
