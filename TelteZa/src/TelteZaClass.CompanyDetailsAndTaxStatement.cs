/*
 * These methods read company and client data from per-firm database schemas. Each method opens a
 * connection with Initconnection, queries through oConn and releases it with Kill before it
 * returns. Success is tested by reading oConn.gcErrormessage after each query: its first two
 * characters are "OK" on success, and the error text starts at index 3. getForm10DBDetails chains
 * several lookups: option history, STT calculation, client print information, membership code,
 * bank accounts, logo and company JSON. It joins the results into a DataSet, writes that to an XML
 * file and returns the file path.
 */
using System;
using System.Linq;
using System.Text;
using clientlevel;
using static clientlevel.Thinclientlevel;
using System.IO;
using Oracle.ManagedDataAccess.Client;
using System.Data;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using ldNSDLDLL;
using Ionic.Zip;
using System.Web;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Net.Mail;

   
namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// The firm number is concatenated into schema-qualified names such as
        /// "&lt;firm&gt;_master.clientmaster", which cannot be passed as bind parameters, so only
        /// ASCII letters, digits, '_' and '$' are accepted. For example, "F01" passes and yields
        /// "F01_master", while "F01.x", "F 01", null or "" throw ArgumentException.
        /// </summary>
        private static string CheckSchemaName(string tcName)
        {
            if (string.IsNullOrEmpty(tcName) || !tcName.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_' || c == '$'))
                throw new ArgumentException("Invalid firm number.", "tcName");
            return tcName;
        }

        public MemoryStream getCompanyLogo(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string gcErrormsg;
            gcErrormsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            string lcSql = "select app_logo from " + CheckSchemaName(lcFirmNumber) + "_master.master where prefix_type='COMP'";
            DataTable dtProduct;
            dtProduct = oConn.Ld_Datatable(lcSql);
            // A failed query is logged with the error text after its three-character prefix. The
            // connection is released before the exception is thrown, so the caller only sees the
            // method name and not the database message.
            if (oConn.gcErrormessage.Substring(0, 2) != "OK")
            {
                string tmpMsg = "Error:in " + System.Environment.NewLine + "Method:" + MethodBase.GetCurrentMethod().Name + System.Environment.NewLine + "Error Msg:" + oConn.gcErrormessage.Substring(3);
                WriteMessageLog(tmpMsg, false);
                Kill(oConn);
                throw new Exception("Error in : " + MethodBase.GetCurrentMethod().Name);

            }
            if (dtProduct != null && dtProduct.Rows.Count > 0)
            {
                // The "as" cast yields null for DBNull or any non-binary value, so a missing or
                // empty logo falls through to the null return below instead of throwing.
                byte[] logo = dtProduct.Rows[0]["app_logo"] as byte[];
                if (logo != null && logo.Length > 0)
                {
                    MemoryStream m;
                    m = new MemoryStream();
                    // After Write the stream position sits at the end of the logo bytes, so a
                    // reader must rewind to position 0 before reading the image.
                    m.Write(logo, 0, logo.Length);
                    Kill(oConn);
                    return m;
                }
            }
            Kill(oConn);
            return null;

        }

        public string getCompanyDetails( string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            

            string gcErrormsg;
             string lcCompanyDetails = "";



            gcErrormsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            lcCompanyDetails = "";

            // The database assembles the JSON text itself by concatenating columns and literals
            // with ||, so the result comes back as one string in the first column of the first
            // row. The "master" table is not schema-qualified, so it resolves against whatever
            // schema the connection set up.
            StringBuilder lcSql = new StringBuilder();

            lcSql.Append("select ");
            lcSql.Append(" '{   ' || ");
            lcSql.Append(" ' \"name\"  :  \"'  || TRIM(COMPNAME) || ' \", ' || ");
            lcSql.Append(" ' \"pan\" :  \"'  || TRIM(PANNUMBER) || ' \", ' || ");
            lcSql.Append(" ' \"ipvflag\" : ' || 0 || ', ' || ");
            lcSql.Append(" ' \"ptvflag\" : ' || 0 || ', ' || ");
            lcSql.AppendFormat(" ' \"userId\" :  \"{0}\", '  || ", EscapeSqlLiteral(lcFirmNumber));
            // With format arguments "ddd" and financial year "FY1", this fragment yields
            // "dateformat": "<DD_BSE_DATE_FORMAT> ddd-FY1".
            lcSql.AppendFormat(" ' \"dateformat\" :  \"'  || DD_BSE_DATE_FORMAT || ' '  || '{0}-'  || '{1}'  || ' \", '  || ", "ddd", EscapeSqlLiteral(lcFinancialYear));
            // In AppendFormat, "}}" is the escape for a single literal "}", which closes the JSON
            // object. The same financial year string becomes the yearStart value.
            lcSql.AppendFormat(" ' \"yearStart\" :  \"{0}\" '  ||  '}}'  as companydetails   from master where PREFIX_TYPE = 'COMP' ", EscapeSqlLiteral(lcFinancialYear));

            DataTable dtProduct;
            dtProduct = oConn.Ld_Datatable(lcSql.ToString());

            if (dtProduct != null && dtProduct.Rows.Count > 0)
            {
                // When no COMP row exists, the method returns the empty string set above.
                lcCompanyDetails = dtProduct.Rows[0][0].ToString();
            }
            
            Kill(oConn);
            return lcCompanyDetails;
        }


        public string getForm10DBDetails(string lcFirmNumber, string lcFinancialYear, 
            string lcBranchId, string lcClientcode,
               string lcLoginDate, string lcStartDate, string lcEndDate, string lcExchangeOperation,
            string lcDataString, string lcMenuName,string lcFoStartdate,string lcFoEnddate, out MemoryStream loLogo, out string loCompanyDetails,
                out string tcMemberCode, out string tcDLLError)
        {
           clientlevel.Thinclientlevel.Clientlogin loReference=new Clientlogin();
            string tcDLLInput;
            // The raw comma-joined inputs are captured before the client code is decoded, so the
            // error log in the catch block shows exactly what the caller passed.
            tcDLLInput = lcFirmNumber + "," + lcFinancialYear + "," + lcBranchId + ","
                    + lcClientcode + "," + lcLoginDate + "," + lcStartDate + ","
                    + lcEndDate + "," + lcExchangeOperation + "," + lcMenuName;
            lcClientcode = Decodethestring(lcClientcode, true);
            DataSet dsTables = null;
            DataTable lodtTemp = null;
            DataTable lodtSttTable = null;
            DataTable lodtTemp2 = null;
            DataTable lodtTemp3 = null;
            DataTable loLogoTable = null;
            DataTable loCompanyTable = null;
            
            tcDLLError = "";
            tcMemberCode = "";
            loLogo = null;
            loCompanyDetails = null;

            string lcReturn = "";
           
            string tcErrormsg = String.Empty;
            DateTime tdStart = DateTime.Now;
            DateTime tdEnd = DateTime.Now;
            DateTime StartDate = DateTime.Now;
            DateTime EndDate = DateTime.Now;

            StringBuilder tcSql = new StringBuilder();

            // These two parses run outside the try block, so a start or end date that is not a
            // 14-digit yyyyMMddHHmmss string throws FormatException straight to the caller instead
            // of returning the logged error string.
            DateTime ldFrom = DateTime.ParseExact(lcStartDate, "yyyyMMddHHmmss", new CultureInfo("en-US"));
            DateTime ldTo = DateTime.ParseExact(lcEndDate, "yyyyMMddHHmmss", new CultureInfo("en-US"));


            try
            {
                tcDLLError = "";
                tcMemberCode = "";
                loLogo = null;
                loCompanyDetails = null;
                // This exchange count is passed to Sttcalculation. The later rename of
                // "intermediary" only happens when this value is 2.
                int lnTotalexchange = 5;

                tdStart = DateTime.ParseExact(lcStartDate, "yyyyMMddHHmmss", new CultureInfo("en-US"));
                tdEnd = DateTime.ParseExact(lcEndDate, "yyyyMMddHHmmss", new CultureInfo("en-US"));
                StartDate = DateTime.ParseExact(lcFoStartdate, "yyyyMMddHHmmss", new CultureInfo("en-US"));
                EndDate = DateTime.ParseExact(lcFoEnddate, "yyyyMMddHHmmss", new CultureInfo("en-US"));

                lcReturn = OptionHistory(lcFirmNumber, lcClientcode, "O", "2023-12-27", "1", "A", "", lcDataString, lcFinancialYear, lcBranchId);
                // Any non-OK result is logged. Only the "no options transactions" message is
                // passed back to the caller unchanged, and every other failure is replaced with a
                // generic "ER:" string.
                if (lcReturn.Substring(0, 2) != "OK")
                {
                    WriteMessageLog(lcReturn, false);
                    if (!lcReturn.Contains("There is no options transactions in this period"))
                    {
                        lcReturn = "ER:dll function error";
                    }
                    Kill(oConn);
                    loReference = null;
                    return lcReturn;
                }

                // The STT table becomes the Login_details child table of the DataSet. Its status
                // is read from the shared oConn error message, not from the return value.
                lodtSttTable = loReference.Sttcalculation(lnTotalexchange, lcClientcode, tdStart, tdEnd, oConn, lcExchangeOperation, StartDate, EndDate);
                tcErrormsg = oConn.gcErrormessage;
                if (tcErrormsg.Substring(0, 2) != "OK")
                {
                    Kill(oConn);
                    loReference = null;
                    return tcErrormsg;
                }
                

                int lmClientName = 23, lmInputflag = 0, lmFiguresroundoff=0;
                string lcClientprintinformation = "select * from clientmaster where cltcode = '" + EscapeSqlLiteral(lcClientcode) + "'";

                lcReturn = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                // A failure here only records the message in tcDLLError and skips the
                // membership-code lookup. Execution continues, so a null lodtTemp can surface
                // later as an exception inside the try block.
                lodtTemp = loReference.getClientprintinformation(oConn, lcClientprintinformation, lmClientName, lmInputflag, lmFiguresroundoff);
                tcErrormsg = oConn.gcErrormessage;
                if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                {
                    tcDLLError = oConn.gcErrormessage.Substring(3);
                }
                else
                {
                    lcReturn = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
                    string lcTempSql = getMemberShipCode(lcExchangeOperation, lcFirmNumber);

                    lodtTemp2 = oConn.Ld_Datatable(lcTempSql);
                    tcErrormsg = oConn.gcErrormessage;
                    // Unlike the print-information step, a failed membership-code query ends the
                    // method and returns the error text as the result.
                    if (oConn.gcErrormessage.Substring(0, 2) != "OK")
                    {
                        tcDLLError = oConn.gcErrormessage.Substring(3);
                        Kill(oConn);
                        loReference = null;
                        return tcDLLError;
                    }

                    if (lodtTemp2 != null && lodtTemp2.Rows.Count > 0)
                    {
                        // Only the first row's membercode is used. If no row comes back,
                        // tcMemberCode stays "".
                        tcMemberCode = lodtTemp2.Rows[0]["membercode"].ToString();
                    }
                }
                // Each step calls Initconnection again before querying, so every query runs on a
                // freshly prepared oConn.
                lcReturn = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString); StringBuilder lcSql = new StringBuilder();
                lcSql = new StringBuilder();
                lcSql.Append("Select ");
                lcSql.Append("			cltcode, ");
                lcSql.Append("			panno, ");
                lcSql.Append("			Sub_Broker, ");
                lcSql.Append("			bank_name, ");
                // The correlated subquery joins the three trimmed lines of the client's 'Branch'
                // address from holding_clt, with single spaces between them.
                lcSql.Append("			(select trim(address1) || ' ' || trim(address2) || ' ' || trim(address3) from holding_clt h  where c.cltcode = h.cltcode and address_type = 'Branch') Branch, ");
                lcSql.Append("			ACNo, ");
                lcSql.Append("			BR_Address  Bank_Address ");
                lcSql.Append("		 from ");
                lcSql.Append("		(Select ");
                lcSql.Append("			cltcode, ");
                lcSql.Append("			panno, ");
                lcSql.Append("			Sub_Broker, ");
                lcSql.Append("			ifnull(trim(b.name), '') bank_name, ");
                lcSql.Append("			ifnull(address1, '') || ifnull(address2, '') || ifnull(address3, '') Br_Address, ");
                // The account number is stored one character per column, so the twenty columns are
                // joined in order to rebuild it. For example, columns "1","2","3" followed by
                // blanks give "123" plus the blank trailing columns.
                lcSql.Append("			bankaccno || bankaccno2 || bankaccno3 || bankaccno4 || bankaccno5 || bankaccno6 ");
                lcSql.Append("              || bankaccno7 || bankaccno8 || bankaccno9 || bankaccno10 || bankaccno11 || bankaccno12 ");
                lcSql.Append("              || bankaccno13 || bankaccno14 || bankaccno15 || bankaccno16 || bankaccno17 || bankaccno18 ");
                lcSql.Append("              || bankaccno19 || bankaccno20 ACNo ");
                lcSql.Append("		from ");
                // The bank code is rebuilt the same way from the first character of each of twenty
                // Banker columns, then trimmed and matched to bank.bankcode for type 'i'. The left
                // outer join keeps clients with no matching bank, and ifnull turns their bank name
                // and address into "".
                lcSql.AppendFormat("			{0}_master.clientmaster a left outer join {0}_master.bank b on " +
                    "                    trim(substr(a.banker1,1,1)||substr(a.Banker2,1,1)|| substr(a.Banker3,1,1)|| substr(a.Banker4,1,1)||substr(a.Banker5,1,1) || substr(a.Banker6,1,1) || substr(a.Banker7,1,1) || substr(a.Banker8,1,1) || substr(a.Banker9,1,1) || substr(a.Banker10,1,1) || substr(a.Banker11,1,1) || substr(a.Banker12,1,1) || substr(a.Banker13,1,1) || substr(a.Banker14,1,1) || substr(a.Banker15,1,1) || substr(a.Banker16,1,1) || substr(a.Banker17,1,1) || substr(a.Banker18,1,1) || substr(a.Banker19,1,1) || substr(a.Banker20,1,1)) = trim(b.bankcode) and " +
                    "					b.bankcodetype = 'i' ) c", CheckSchemaName(lcFirmNumber));
                lodtTemp3 = oConn.Ld_Datatable(lcSql.ToString());
                tcErrormsg = oConn.gcErrormessage;
                // Only a successful bank query leads to building the file. On failure the method
                // drops to the end of the try block and returns "".
                if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                {
                    string lcLogoConnection;
                    lcLogoConnection = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);
                    string lcTemplogoquery = "select app_logo from " + CheckSchemaName(lcFirmNumber)+ "_master.master where prefix_type='COMP'";
                    loLogoTable = oConn.Ld_Datatable(lcTemplogoquery);
                    tcErrormsg = oConn.gcErrormessage;
                    // A failed logo query skips both the logo and the company details, leaving
                    // loLogo and loCompanyDetails null. The file is still produced.
                    if (oConn.gcErrormessage.Substring(0, 2) == "OK")
                    {
                        if (loLogoTable != null && loLogoTable.Rows.Count > 0)
                        {
                            byte[] logo = loLogoTable.Rows[0]["app_logo"] as byte[];
                            if (logo != null && logo.Length > 0)
                            {
                                MemoryStream m;
                                m = new MemoryStream();
                                m.Write(logo, 0, logo.Length);
                                loLogo = m;
                            }
                        }
                        //get company details 
                        string gcErrormsg;
                        gcErrormsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcLDDataString);

                        lcSql = new StringBuilder();

                        lcSql.Append("select ");
                        lcSql.Append(" '{   ' || ");
                        lcSql.Append(" ' \"name\"  :  \"'  || TRIM(COMPNAME) || ' \", ' || ");
                        lcSql.Append(" ' \"pan\" :  \"'  || TRIM(PANNUMBER) || ' \", ' || ");
                        lcSql.Append(" ' \"ipvflag\" : ' || 0 || ', ' || ");
                        lcSql.Append(" ' \"ptvflag\" : ' || 0 || ', ' || ");
                        lcSql.AppendFormat(" ' \"userId\" :  \"{0}\", '  || ", EscapeSqlLiteral(lcFirmNumber));
                        lcSql.AppendFormat(" ' \"dateformat\" :  \"'  || DD_BSE_DATE_FORMAT || ' '  || '{0}-'  || '{1}'  || ' \", '  || ", "ddd", EscapeSqlLiteral(lcFinancialYear));
                        lcSql.AppendFormat(" ' \"yearStart\" :  \"{0}\" '  ||  '}}'  as companydetails   from master where PREFIX_TYPE = 'COMP' ", EscapeSqlLiteral(lcFinancialYear));
                        loCompanyTable  = oConn.Ld_Datatable(lcSql.ToString());
                        tcErrormsg = oConn.gcErrormessage;
                        // A failed company query leaves loCompanyDetails null. A successful query
                        // with no row sets it to "".
                        if (oConn.gcErrormessage.Substring(0,2) == "OK")
                        {
                            if (loCompanyTable != null && loCompanyTable.Rows.Count > 0)
                            {

                                loCompanyDetails = loCompanyTable.Rows[0][0].ToString();

                            }
                            else
                            {
                                loCompanyDetails = "";
                            }
                        }
                    }

                    // The relation below links CLT_CODE in the print-information table to CLT_CODE
                    // in the STT table, so the STT column has to carry that exact name.
                    if (lodtSttTable.Columns.Contains("CLTCODE"))
                        lodtSttTable.Columns["CLTCODE"].ColumnName = "CLT_CODE";

                    if (lodtSttTable.Columns.Contains("intermediary") & lnTotalexchange == 2)
                        lodtSttTable.Columns["intermediary"].ColumnName = "INTERMEDIA";
                    lodtTemp.TableName = "Printinformationtable"; // 1
                    lodtSttTable.TableName = "Login_details"; // 2
                    lodtTemp3.TableName = "Clientbankaccounttable"; // 3
                    

                    dsTables = new DataSet();
                    // Tables are added by copy, in a fixed order. Index 0 is Printinformationtable
                    // and index 1 is Login_details, and the relation below addresses them by those
                    // indexes.
                    dsTables.Tables.Add(lodtTemp.Copy());

                    dsTables.Tables.Add(lodtSttTable.Copy());
                    dsTables.Tables.Add(lodtTemp3.Copy());
                   
                    DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                    PrimaryKeyColumns[0] = dsTables.Tables["Printinformationtable"].Columns["CLT_CODE"];
                    // Setting the primary key requires every CLT_CODE in the print-information
                    // table to be unique and non-null. A duplicate throws and ends in the catch
                    // block.
                    dsTables.Tables["Printinformationtable"].PrimaryKey = PrimaryKeyColumns;
                    // Adding the relation also adds a foreign-key constraint by default. Every
                    // CLT_CODE in Login_details must therefore exist in Printinformationtable, or
                    // the add throws and the generic error is returned.
                    DataRelation loRelation = new DataRelation("PrintInformationData", dsTables.Tables[0].Columns["CLT_CODE"], dsTables.Tables[1].Columns["CLT_CODE"]);
                    dsTables.Relations.Add(loRelation);

                    // The GUID in the name keeps concurrent calls from overwriting each other's
                    // files. The Ld-file-download folder under the application base directory must
                    // already exist, or WriteXml throws and the catch path runs.
                    string file = "Form10D_" + Guid.NewGuid().ToString() + ".xml";
                    string filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ld-file-download", file);
                    // Writing the schema with the data keeps the table types and the relation, so
                    // the file can be reloaded as the same DataSet.
                    dsTables.WriteXml(filepath, XmlWriteMode.WriteSchema);
                    oConnDisconnnect();
                    Kill(oConn);
                    loReference = null;
                    return filepath;
                }
                oConnDisconnnect();
                 loReference = null;

                Kill(oConn);
                return "";

            }
            catch (Exception loError)
            {
                oConnDisconnnect();
                // The full message, stack trace, last database status and raw inputs go only to
                // the log. The caller receives just "Error in : " followed by the method name.
                lcReturn = "Error:" + loError.Message.ToString() + ":" + loError.StackTrace.ToString() + ":" + tcErrormsg + System.Environment.NewLine + "Data String : " + tcDLLInput;
     
                WriteMessageLog("Error:" + lcReturn, false);
                Kill(oConn);
                loReference = null;
                return "Error in : " + System.Reflection.MethodBase.GetCurrentMethod().Name;
                
            }

        }

        /// <summary>
        /// The method finds the client's partyfamily code and then reads that code's own
        /// clientmaster row for its inv_name. For example, client C1 with partyfamily F9 yields the
        /// trimmed inv_name of row F9. It always returns "OK", and lcClientname stays empty when
        /// the connection fails or no family row matches.
        /// </summary>
        public string getRealFamilyname(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString,string lcClientcode,out string lcClientname)
        {
            lcClientname = string.Empty;
            lcClientcode = Decodethestring(lcClientcode, true);
            string wcErrormsg = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);
            if (wcErrormsg.Substring(0, 2) == "OK")
            {
                string tcSql = "select trim(b.inv_name) realfamilyname ";
                tcSql += " from ";
                tcSql += " (select trim(partyfamily) partyfamily ";
                tcSql = tcSql + " from " + CheckSchemaName(lcFirmNumber) + "_master.clientmaster ";
                tcSql = tcSql + " where cltcode = '" + EscapeSqlLiteral(lcClientcode) + "' ";
                tcSql += " ) a ";
                tcSql += " , ";
                tcSql = tcSql + " " + CheckSchemaName(lcFirmNumber) + "_master.clientmaster ";
                tcSql += " b where b.cltcode = a.partyfamily ";
                DataTable lcDatatable = LD_DataTable(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcSql);
                if (lcDatatable != null && lcDatatable.Rows.Count > 0)
                {
                    lcClientname = Convert.ToString(lcDatatable.Rows[0]["realfamilyname"]);
                }
            }
            Kill(oConn);
            return "OK";
        }

        /// <summary>
        /// address1 holds one labelled string, and each column is cut between the positions of its
        /// labels. The offsets 9, 5 and 8 are the lengths of "Address2:"/"Address3:", "City:" and
        /// "Zipcode:". For "Country:" the offset of 9 skips the label and one more character.
        /// </summary>
        public DataTable getClientaddress(string lcDataString, string lcUserName, string lcPassword, string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcClientCode)
        {
            string tcsql = string.Empty;
            string tcErrormsg = string.Empty;

            DataTable lcDataTable = new DataTable(); tcsql = "Select cltcode, ";
            tcsql += "	COALESCE(TRIM(	substr(address1,1,instr(address1,'City:') - 1)),'') abc, ";
            tcsql += "	COALESCE(TRIM(substr(address1,instr(address1,'Address2:') + 9, ";
            tcsql += "		(instr(address1,'Address3:') - instr(address1,'Address2:') - 9) )),'') Address1, ";
            tcsql += "	COALESCE(TRIM( substr(address1,instr(address1,'Address3:') + 9,(instr(address1,'Country:') ";
            tcsql = tcsql + "			- instr(address1,'Address3:') - 9)	)),'') Address2, 					";
            // instr returns 0 when "City:" is absent, which makes the test value -1. In that case
            // the whole unlabelled address1 is returned as Address3.
            tcsql += "		case when (instr(address1,'City:') - 1) = -1 then address1 ";
            tcsql += "		else COALESCE(TRIM(substr(address1,instr(address1,'City:') + 5, ";
            tcsql += "		(instr(address1,'Zipcode:') - instr(address1,'City:') - 5) )),'') end Address3, ";

            tcsql += "	COALESCE(TRIM(	rtrim(substr(	address1,	instr(address1,'Zipcode:') + 8,";
            // rtrim with ',' strips trailing commas from the zipcode segment before it is trimmed.
            tcsql += "		( instr(address1,'Country:') - instr(address1,'Zipcode:') - 8) ),',')),'') Address4, ";

            tcsql += "	COALESCE(TRIM(	substr( address1,instr(address1,'Country:') + 9, ";
            tcsql = tcsql + "				( length(Address1 ) - instr(address1,'Country:') - 9) )),'') Address5, ";
            tcsql += "			ifnull(npo,'N')constitution, ";
            tcsql += "			trim(pan_gir_no)PanNumber, ";
            // The mobile numbers are used when either one is filled. When both are blank after
            // trimming, the residence numbers are reported instead, each prefixed with its field
            // label.
            tcsql += "			case when concat(trim(mobile_pager),trim(mobile_pager2)) = '' ";
            tcsql = tcsql + "			then  'MOB_RES:' || mob_res || ',' || 'MOB_RES1:' || Mob_Res1  ";
            tcsql += "			else    'MOB_RES:' || Mobile_pager || ',' || 'MOB_PAGER2:' || Mobile_pager2 end telephone, ";
            tcsql += "			phone_res email ";
            tcsql += "		from ";
            tcsql = tcsql + "	" + CheckSchemaName(lcFirmNumber) + "_master.clientmaster where cltcode = '" + EscapeSqlLiteral(lcClientCode) + "'";
            // A null result from LD_DataTable replaces the empty table created above, so callers
            // can receive null.
            lcDataTable = LD_DataTable(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString, tcsql);
            Kill(oConn);
            return lcDataTable;

        }
    }
}
