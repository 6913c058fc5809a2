/*
 * Builds a client's net outstanding position report and returns either a file path or a
 * pipe-joined result string. An OptionHistory check must reply with text starting "N~" before any
 * data is fetched; otherwise its reply is logged and returned. A settlement range from
 * GetSettleMaster, trimmed by menu name, drives the position fetch through the shared oConn
 * connection, whose gcErrormessage carries the status of each step. Margin-and-exposure menus also
 * get the client's name, terminal and branch and a schema-bearing XML path. Other menus get
 * renamed columns, a JSON copy and a zipped XML file.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.ServiceModel;
using Ionic.Zip;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Globalization;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        public string Netoutstandingposition(int lnEntireExch, string lcExchangecode, int lnEntireBookType, string lcBookTypeCode
            , int lnStartSettlement, int lnEndSettlement, string ldStartdate, string ldEnddate
            , int lnIgnoreFirmnumber, int lnAngleselection, int lnDatasessionid
            , string lcBackend, string lcDbfalias, string lcClientcode, string lcSubString, int lnIgnoreExchange, string lcHavingfilter
            , string lcTransactionType, bool lbIgnorebroughtfowrward
            , string lcFirmnumber, string lcFinancialYear, string lcBranchId, string lcDataString
            , string lcMenuName, string tcSortorder, int tnAscdesc
            , out string tcClientName, out string tcTerminal, out string tcBranch)

        {
            clientlevel.Thinclientlevel.Clientlogin clExposureGen = new clientlevel.Thinclientlevel.Clientlogin();
            string lcLogString = lnEntireExch + " | "
                + lcExchangecode + " | "
                + lnEntireBookType + " | "
                + lcBookTypeCode + " | "
                + lnStartSettlement + " | "
                + lnEndSettlement + " | "
                + ldStartdate + " | "
                + ldEnddate + " | "
                + lnIgnoreFirmnumber + " | "
                + lnAngleselection + " | "
                + lnDatasessionid + " | "
                + lcBackend + " | "
                + lcDbfalias + " | "
                + lcClientcode + " | "
                + lcSubString + " | "
                + lnIgnoreExchange + " | "
                + lcHavingfilter + " | "
                + lcTransactionType + " | "
                + lbIgnorebroughtfowrward + " | "
                + lcFirmnumber + " | "
                + lcFinancialYear + " | "
                + lcBranchId + " | "
                + lcDataString + " | "
                + lcMenuName;
            dynamic vResponse = "";
            XmlDocument vXmldata = new XmlDocument();
            StringWriter vXmlstring = new StringWriter();
            string lcmsg = "";
         
            tcClientName = "";
            tcTerminal = "";
            tcBranch = "";
            // The client code is decoded before any use, so OptionHistory, the position fetch and
            // the SQL lookup all see the decoded value.
            lcClientcode = Decodethestring(lcClientcode.Trim(),true);
            // Both dates must be in day/month/four-digit-year form; any other text throws here,
            // before the try block, so the catch below does not handle it.
            DateTime vFromdate = DateTime.ParseExact(ldStartdate, "dd/MM/yyyy", new CultureInfo("en-GB"));
            DateTime vTodate = DateTime.ParseExact(ldEnddate, "dd/MM/yyyy", new CultureInfo("en-GB"));
            DataTable objDTID = new DataTable();
            // The caller's value is overwritten, so the position fetch always receives true
            // whatever was passed in.
            lbIgnorebroughtfowrward = true;
            try
            {
                
                lcmsg = OptionHistory(lcFirmnumber, lcClientcode, "Sales", lcMenuName, "", "", "", lcDataString, lcFinancialYear, lcBranchId);
                // A reply shorter than two characters makes Substring throw; the catch then logs
                // it and the method returns null.
                if (lcmsg.Substring(0, 2) == "N~")
                {

                    DataTable dtnew = new DataTable();
                    string tcFromfd = string.Empty;
                    string tcTofd = string.Empty;
                    // Fills the from and to settlement values from the start date and the
                    // financial year; both are empty strings until this call sets them.
                    GetSettleMaster(9, vFromdate, LdUser, out tcFromfd, out tcTofd, lcFinancialYear, 0, 0, "", "");
                    // Contains is case-sensitive here; menus matching neither text keep both ends
                    // of the range.
                    if (lcMenuName.Contains("EQUITY-M"))
                    {

                        tcTofd = "";

                
                    }
                    else if (lcMenuName.Contains("EQUITY-D"))
                    {

                        tcFromfd = "";

                        
                    }
                    dtnew = clExposureGen.cashplusfonetoutstandingposition(lnAngleselection,
                    lcClientcode, "", "", "", "", "",
                    tcFromfd, tcTofd, oConn,
                        "N", lbIgnorebroughtfowrward
                         ,tcSortorder,tnAscdesc
                        );
                    // The fetch reports status through the connection's error message, which also
                    // becomes the first pipe segment of the normal return value.
                    vResponse = oConn.gcErrormessage;
                    if (oConn.gcErrormessage.Substring(0, 2) == "N~")
                    {
                        // Upper-casing makes this check case-insensitive, unlike the EQUITY checks
                        // above.
                        if (lcMenuName.ToUpper().Contains("GETMARGINANDEXPOSURE") || lcMenuName.ToUpper().Contains("GETMARGINANDEXPOSUREEXCEL"))
                        {
                            lcmsg = Initconnection(lcFirmnumber, lcFinancialYear, lcBranchId, lcDataString);

                            // The firm number is inserted only when it is all digits; otherwise
                            // the SQL NULL literal makes the FIRMNO comparison match no row.
                            // Single quotes in the client code are doubled so it stays one string
                            // literal.
                            string lcquery = "SELECT TRIM(NAME) CLIENTNAME,TERMINAL,BOID FROM LDCLIENT_ALL WHERE FIRMNO= " + (Regex.IsMatch(lcFirmnumber ?? "", @"^\d+$") ? lcFirmnumber : "NULL") + " AND CLTCODE='" + (lcClientcode ?? "").Replace("'", "''") + "' ";

                            objDTID = oConn.Ld_Datatable(lcquery);
                            vResponse = oConn.gcErrormessage;
                            // When no row is found, the three out values stay as the empty strings
                            // set at the start.
                            if (objDTID != null && objDTID.Rows.Count > 0)
                            {
                                tcClientName = Convert.ToString(objDTID.Rows[0]["CLIENTNAME"]);
                                tcTerminal = Convert.ToString(objDTID.Rows[0]["TERMINAL"]);
                                tcBranch = Convert.ToString(objDTID.Rows[0]["BOID"]);
                            }
                            dtnew.TableName = "PaymentCollectionDetails";
                            // A new GUID per call gives each request its own file in TempFolder.
                            string lcFileName = "cytato" + Guid.NewGuid().ToString() + ".xml";
                            string lcPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TempFolder", lcFileName);
                            // WriteSchema stores column types with the data, so a reader can
                            // rebuild the typed table from this file alone.
                            dtnew.WriteXml(lcPath, XmlWriteMode.WriteSchema);
                            
                            clExposureGen = null;
                            Kill(oConn);
                            oConnDisconnnect();
                            // This branch returns only the file path and skips the column
                            // renaming, the JSON and the zip steps below.
                            return lcPath;
                            
                        }
                        // Each rename runs only when the source column exists, so tables lacking a
                        // column pass through unchanged.
                        if (dtnew.Columns.Contains("CL CD"))
                        {
                            dtnew.Columns["CL CD"].ColumnName = "CLIENTCODE";
                        }
                        if (dtnew.Columns.Contains("CLNAME"))
                        {
                            dtnew.Columns["CLNAME"].ColumnName = "CLIENTNAME";
                        }
                        if (dtnew.Columns.Contains("SEGMENT"))
                        {
                            dtnew.Columns["SEGMENT"].ColumnName = "SEG";
                        }
                        if (dtnew.Columns.Contains("ItemDescription"))
                        {
                            dtnew.Columns["ItemDescription"].ColumnName = "SCRIP";
                        }
                        if (dtnew.Columns.Contains("InstrumentType"))
                        {
                            dtnew.Columns["InstrumentType"].ColumnName = "ITEM TYPE";
                        }
                        if (!dtnew.Columns.Contains("ILLIQ_CLIENT"))
                        {
                            
                            // The "''" expression makes a computed, read-only column that yields
                            // an empty string on every row.
                            DataColumn dtColumn = dtnew.Columns.Add("ILLIQ_CLIENT", typeof(System.String), "''");
                        }
                        if (!dtnew.Columns.Contains("ILLIQ_SCRIP"))
                        {

                            DataColumn dtColumn = dtnew.Columns.Add("ILLIQ_SCRIP", typeof(System.String), "''");
                        }
                   
                        

                        if (dtnew.Columns.Contains("CL CD"))
                        {
                            dtnew.Columns["CL CD"].ColumnName = "CLIENTCODE";
                        }
                        if (dtnew.Columns.Contains("ItemDescription"))
                        {
                            dtnew.Columns["ItemDescription"].ColumnName = "SCRIP";
                        }
                        if (dtnew.Columns.Contains("InstrumentType"))
                        {
                            dtnew.Columns["InstrumentType"].ColumnName = "ITEM TYPE";
                        }
                        if (dtnew.Columns.Contains("SEGMENT"))
                        {
                            dtnew.Columns["SEGMENT"].ColumnName = "SEG";
                        }
                        
                        // The JSON is built before CopyTableAsStrings, so it reflects the original
                        // column types rather than the string copy.
                        string jsonAction = DataTableToJSONWithJSONNet(dtnew,null);
                        dtnew = CopyTableAsStrings(dtnew);
                        // The same name is used for the XML file, for fnZipData and in the
                        // returned string, so the caller can locate the zip output.
                        string lcGUID = "PaymentCollectionDetails" + RandomUpperCode();
                        string lcXmlPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TempFolder", lcGUID + ".xml");
                        dtnew.TableName = "PaymentCollectionDetails";
                        // Unlike the margin branch, no schema is written, so every value is read
                        // back as text.
                        dtnew.WriteXml(lcXmlPath);
                        dtnew = null;
                        oConnDisconnnect();
                        // The connection is already closed here; UpdateXmlFile and zipping work
                        // only on the file on disk.
                        UpdateXmlFile(lcXmlPath);
                        try
                        {
                            // A zip failure is only logged, and the method still returns a result
                            // that names lcGUID.
                            clsZipFile lcresponse = fnZipData(lcGUID);
                        }
                        catch (Exception ex)
                        {
                            oConnDisconnnect();
                            WriteMessageLog(ex.StackTrace.ToString() + Environment.NewLine + ex.Message.ToString(), true);

                        }
                        clExposureGen = null;
                        Kill(oConn);
                        // The result has the form status|file name|JSON; only the first two
                        // segments are fixed in format.
                        return vResponse + "|" + lcGUID + "|" + jsonAction;
                    }
                    clExposureGen = null;
                    Kill(oConn);
                    WriteMessageLog(MethodBase.GetCurrentMethod().Name + " | " + oConn.gcErrormessage, true);
                    // On a failed fetch the error is logged and the caller gets only the table
                    // name, with no status or file name.
                    return "PaymentCollectionDetails";
                }


            }

            catch (Exception ex)
            {
                oConnDisconnnect();
                // The exception message is placed in front of whatever vResponse held, such as an
                // earlier status from gcErrormessage.
                vResponse = "N~" + ex.Message + vResponse;
                WriteMessageLog(vResponse, true);
                Kill(oConn);
                return null;

            }
            // Reached only when the OptionHistory reply did not start with "N~"; that reply is
            // logged and returned unchanged.
            vResponse = lcmsg;
            clExposureGen = null;
            WriteMessageLog(vResponse, true);
            return vResponse;
        }
    }
}
