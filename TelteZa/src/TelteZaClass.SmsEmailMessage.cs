/*
 * Sends one notification either as an HTTP request to a message provider or as a plain-text mail
 * over SMTP, choosing the path by comparing lcMessageType with two resource strings. The HTTP path
 * connects with the LD credentials held in instance fields and runs a query chosen by lcMessageFor
 * and lcMessageSource. It then takes the first row's columns, the message text and the mobile
 * number and joins them into a URL whose layout depends on the row's provider type. The mail path
 * reads SMTP settings from the web configuration and body text through getWebConfigColl. Both
 * paths write to WriteMessageLog and call Kill(oConn) before every return, and they report the
 * outcome as a resource string rather than an exception.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Configuration;
using System.ServiceModel;
using System.Net;
using System.IO;
using System.Net.Mail;
using System.Net.Configuration;
using Oracle.ManagedDataAccess.Client;
using BelmeRa.Model;
using FTApiCall;
using System.Text;
using CCMMobile;
using System.Web.Configuration;
using System.Net.Security;
using ldNSDLDLL;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Ionic.Zip;
using Model;
using NSDLMarginPledgeAPI;
using clsMPApi;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {

        /// <summary>
        /// Returns a status string instead of throwing for failures inside the send steps.
        /// lcMobileNo is used only by the HTTP path and lcEmailTo only by the mail path. lcName and
        /// lcOrderID fill the {0} and {1} slots of a message template, and lcMessageFor selects
        /// that template in both paths. lcMessageSource only matters when lcMessageFor equals
        /// resource 32882, where it picks the provider query and the message suffix column. When
        /// lcMessageType matches neither path, the method logs it and returns an empty string.
        /// </summary>
        private string SendMessage(string lcMessageType, string lcCompanyCode, string lcOrderID, string lcEmailTo, string lcName, string lcMobileNo, string lcMessageFor = "", string lcMessageSource = "", string lcExtra = "")
        {

            // query stays empty when lcMessageFor equals resource 32882 and lcMessageSource is
            // non-blank but matches neither of the two checked sources.
            string query = "";
            // lcResult is assigned only on paths that return at once, so it is still empty when
            // control reaches the final fallthrough return.
            string lcResult = "";
            // Holds the provider's reply body; it is written to the log only when decrSendMsg is 1
            // and is never part of the return value.
            string lcResponse = "";
            string lcMessageSuffix = "";
            // Acts as a verbose-logging switch. When it is 1, the message text, the built URL and
            // the provider's reply are each logged as non-error entries.
            int decrSendMsg = 0;
            DbDataReader reader = null;
            try
            {
                // A missing key gives a null string, which Convert.ToInt16 turns into 0. A
                // non-numeric value or one outside the short range throws, and the catch below
                // also turns that into 0, so verbose logging is on only when the setting parses to
                // exactly 1.
                decrSendMsg = Convert.ToInt16(ConfigurationManager.AppSettings[StringResources.ReadString(32767)]);
            }
            catch (Exception)
            {
                decrSendMsg = 0;
            }

            DataTable dt = new DataTable();
            // All four proxy settings are read before the message type is examined, so they are
            // fetched even for the mail path, which never uses them. These calls sit outside any
            // try, so an exception from getWebConfigColl leaves this method unhandled.
            string webProxyToPush = getWebConfigColl(StringResources.ReadString(32786), true, out dt, "", "");
            string webProxyPortToPush = getWebConfigColl(StringResources.ReadString(32801), true, out dt, "", "");
            string webProxyUserNameToPush = getWebConfigColl(StringResources.ReadString(32820), true, out dt, "", "");
            string webProxyPassToPush = getWebConfigColl(StringResources.ReadString(32847), true, out dt, "", "");
            dt = new DataTable();

            // HTTP path: needs a database connection because the provider URL, its parameter names
            // and values, and the provider type all come from one query row.
            if (lcMessageType == StringResources.ReadString(29632))
            {
                // Replaces the instance's objUser with the LD user name, password and connect
                // string before opening the connection, so any previously held user object is
                // overwritten by this call.
                this.objUser = new UserObject { UserName = lcLDUserName, Password = lcLDPassword, ConnectTo = lcLDDataString };
                ConnectDatabase opr = new ConnectDatabase(objUser);
                // If the connection cannot be opened, control skips straight to the final Kill and
                // return below, which returns the same resource text as a successful send.
                if (opr.ConnectToDatabase())
                {
                    // Declared outside the inner try so both catch handlers can append whatever
                    // URL was built so far to their log entry; it stays empty if the failure came
                    // before the switch.
                    string smsUrl = "";

                    // The query choice here must stay in step with the suffix-column choice after
                    // the read: the same lcMessageFor and lcMessageSource test decides both.
                    if (lcMessageFor == StringResources.ReadString(32882) && !string.IsNullOrWhiteSpace(lcMessageSource))
                    {
                        if (lcMessageSource == StringResources.ReadString(18930))
                        {
                            query = StringResources.ReadString(32905);
                        }
                        else if (lcMessageSource == StringResources.ReadString(18022))
                        {
                            query = StringResources.ReadString(33117);
                        }
                    }
                    else
                    {
                        // Doubles every single quote so the company code can sit inside a quoted
                        // SQL literal. A null code becomes empty, so the query still builds. For
                        // example, A'B becomes A''B. The code is inserted at two places in the
                        // concatenated query.
                        string safeCompanyCode = (lcCompanyCode ?? "").Replace("'", "''");
                        query = StringResources.ReadString(33335) + StringResources.ReadString(33545) + safeCompanyCode + StringResources.ReadString(33721) + safeCompanyCode + StringResources.ReadString(8282);
                    }

                    try
                    {
                        // GetDataReader runs inside the outer try, so if it throws, reader is
                        // still null when the outer handler runs, which is why that handler checks
                        // for null before closing.
                        reader = opr.GetDataReader(query);
                        // An empty result is not an exception: the reader is closed, a non-error
                        // log entry is written and resource 33798 is returned, the same text used
                        // when the base URL column is blank.
                        if (!reader.HasRows)
                        {
                            reader.Close();
                            lcResult = StringResources.ReadString(33798);
                            WriteMessageLog(lcResult, false);
                            Kill(oConn);
                            return lcResult;
                        }

                        // Only the first row is read. Any further rows returned by the query are
                        // ignored.
                        reader.Read();
                        // Column 33911 is the first piece of every URL layout below. A database
                        // null becomes an empty string through ToString, so a null or whitespace
                        // value is handled the same way as a missing row.
                        if (reader[StringResources.ReadString(33911)].ToString().Trim() == "" || string.IsNullOrEmpty(Convert.ToString(reader[StringResources.ReadString(33911)]).Trim()))
                        {
                            reader.Close();
                            lcResult = StringResources.ReadString(33798);
                            WriteMessageLog(lcResult, false);
                            Kill(oConn);
                            return lcResult;
                        }

                        // Parsed as a short to drive the switch below. A non-numeric or null value
                        // makes Convert.ToInt16 throw, which lands in the outer handler and
                        // returns resource 35665.
                        short providerType = Convert.ToInt16(reader[StringResources.ReadString(33944)].ToString().Trim());
                        // Read for every provider, but inserted into the URL only by provider type
                        // 15.
                        string lcProviderKey = reader[StringResources.ReadString(33969)].ToString().Trim();

                        // Picks the suffix column. For source 18930 under lcMessageFor 32882 it
                        // reads column 33984. For source 18022 no suffix is read, so none is
                        // appended. Every other request reads column 34013.
                        if (lcMessageFor == StringResources.ReadString(32882) && !string.IsNullOrWhiteSpace(lcMessageSource))
                        {
                            if (lcMessageSource == StringResources.ReadString(18930))
                            {
                                lcMessageSuffix = Convert.ToString(reader[StringResources.ReadString(33984)]).Trim();
                            }
                        }
                        else
                        {
                            lcMessageSuffix = Convert.ToString(reader[StringResources.ReadString(34013)]).Trim();
                        }

                        // Name and order ID are percent-encoded with Uri.EscapeDataString because
                        // they go into a query string. For example, a space becomes %20 and an
                        // ampersand becomes %26. The mail path below uses the raw values instead.
                        StringBuilder sbMessage = new StringBuilder();
                        string lcUrlName = Uri.EscapeDataString(lcName ?? "");
                        string lcUrlOrderID = Uri.EscapeDataString(lcOrderID ?? "");
                        // Five templates: three tied to specific lcMessageFor values, one for any
                        // other non-blank value, and one for a blank or null lcMessageFor.
                        if (lcMessageFor == StringResources.ReadString(34034))
                            sbMessage.AppendFormat(StringResources.ReadString(34049), lcUrlName, lcUrlOrderID);
                        else if (lcMessageFor == StringResources.ReadString(32882))
                            sbMessage.AppendFormat(StringResources.ReadString(34156), lcUrlName, lcUrlOrderID);
                        else if (lcMessageFor == StringResources.ReadString(34281))
                            sbMessage.AppendFormat(StringResources.ReadString(34298), lcUrlName, lcUrlOrderID);
                        else if (!string.IsNullOrWhiteSpace(lcMessageFor))
                            sbMessage.AppendFormat(StringResources.ReadString(34432), lcUrlName, lcUrlOrderID);
                        else
                            sbMessage.AppendFormat(StringResources.ReadString(34578), lcUrlName, lcUrlOrderID);

                        // The suffix is added after separator 2477 only when it is non-blank. The
                        // combined text is passed as a format string with an empty argument array.
                        sbMessage.AppendFormat(string.IsNullOrWhiteSpace(lcMessageSuffix) ? "" : StringResources.ReadString(2477) + lcMessageSuffix.Trim(), new object[0]);

                        // Logs the full message text before any provider-specific character
                        // replacement is applied to it.
                        if (decrSendMsg == 1)
                            WriteMessageLog(StringResources.ReadString(34778) + sbMessage.ToString(), false);

                        try
                        {
                            // Each case joins the base URL and named columns of the same row with
                            // literal separators, in the order that provider type expects. Column
                            // values go through ToString inside string.Concat, so database nulls
                            // add nothing. sbMessage.Replace changes the builder in place and
                            // returns it. Only one case runs, so the message sees exactly one
                            // replacement.
                            switch (providerType)
                            {
                                // Type 2 is the only layout that puts a literal separator after
                                // the base URL other than 35066, and it inserts lcMobileNo without
                                // trimming it.
                                case 2:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)].ToString(), StringResources.ReadString(34799),
                                        reader[StringResources.ReadString(34816)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)].ToString().Trim(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)].ToString().Trim(), StringResources.ReadString(34869),
                                        lcMobileNo, StringResources.ReadString(34984),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    break;
                                // Type 5 carries no lcMobileNo and no column 34953; the recipient
                                // must come from the stored columns. Column 35005 is introduced by
                                // separator 35069.
                                case 5:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(35069),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    break;
                                // Types 4, 6 and 7 share one layout: base URL, three name/value
                                // pairs from the row, the trimmed column 34953 followed by the
                                // untrimmed mobile number, then column 35005, column 35034 and the
                                // message.
                                case 4:
                                case 6:
                                case 7:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)].ToString().Trim(), StringResources.ReadString(34869),
                                        lcMobileNo, StringResources.ReadString(35136),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    break;
                                // Same shape as types 4, 6 and 7, except the mobile number is
                                // trimmed and is followed by separator 35153 instead of 35136, and
                                // column 34953 is not trimmed.
                                case 8:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(35153),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    break;
                                // Uses separator 35216 before the mobile number and 35223 after
                                // it. In the message, occurrences of resource 34831 are replaced,
                                // not 2477 as in most other layouts.
                                case 9:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(35216),
                                        lcMobileNo.Trim(), StringResources.ReadString(35223),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(34831), StringResources.ReadString(35059)) });
                                    break;
                                // No separator is placed between the base URL and column 34834, so
                                // the stored base URL must already end with whatever the provider
                                // expects.
                                case 10:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)],
                                        reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(34984),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(34831), StringResources.ReadString(35059)) });
                                    // Type 10 applies the 35244 to 35247 replacement to the whole
                                    // URL here. The general pass below then applies it again,
                                    // because type 10 takes the non-12/13 branch.
                                    smsUrl = smsUrl.Replace(StringResources.ReadString(35244), StringResources.ReadString(35247));
                                    break;
                                // Like the shared layout but leaves out column 35005; the mobile
                                // number is followed directly by separator 35254 and column 35034.
                                case 11:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(35254),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(34831), StringResources.ReadString(35059)) });
                                    break;
                                // Column 35005 moves to the end, after the message, wrapped
                                // between resources 35295 and 35306. Type 12 also gets the
                                // alternate final replacement set below.
                                case 12:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)),
                                        StringResources.ReadString(35295), reader[StringResources.ReadString(35005)], StringResources.ReadString(35306) });
                                    break;
                                // Replaces resource 34831 in the message with 35331 rather than
                                // 35059. Column 35005 is appended last after separator 34984.
                                // lcMobileNo goes through ToString, so it is not trimmed.
                                case 13:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)],
                                        reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.ToString(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(34831), StringResources.ReadString(35331)),
                                        StringResources.ReadString(34984), reader[StringResources.ReadString(35005)] });
                                    break;
                                // Columns 34872, 34930 and 34893 are joined with no separators
                                // between them, so their stored values must carry any needed
                                // delimiters. Column 35005 comes last after resource 35338.
                                case 14:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)],
                                        reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)],
                                        reader[StringResources.ReadString(34930)],
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)),
                                        StringResources.ReadString(35338), reader[StringResources.ReadString(35005)] });
                                    break;
                                // The only layout that uses lcProviderKey, placed right after the
                                // base URL and separator 35423, ahead of the usual name/value
                                // pairs.
                                case 15:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35423),
                                        lcProviderKey, StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                        lcMobileNo.Trim(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(34831), StringResources.ReadString(35331)),
                                        StringResources.ReadString(34984), reader[StringResources.ReadString(35005)] });
                                    break;
                                // Type 16 has two layouts selected by company code. The special
                                // company gets the shared 4/6/7 shape with separator 35066 added
                                // to the base URL only if it is missing. For example, a base URL
                                // already ending in that separator is kept as is. Values here go
                                // through Convert.ToString.
                                case 16:
                                    if (lcCompanyCode == StringResources.ReadString(35438))
                                    {
                                        string lcBaseUrl = Convert.ToString(reader[StringResources.ReadString(33911)]);
                                        smsUrl = string.Concat(new object[] {
                                            lcBaseUrl.EndsWith(StringResources.ReadString(35066)) ? lcBaseUrl : lcBaseUrl + StringResources.ReadString(35066),
                                            Convert.ToString(reader[StringResources.ReadString(34834)]), StringResources.ReadString(34869),
                                            Convert.ToString(reader[StringResources.ReadString(34872)]), StringResources.ReadString(34831),
                                            Convert.ToString(reader[StringResources.ReadString(34893)]), StringResources.ReadString(34869),
                                            Convert.ToString(reader[StringResources.ReadString(34930)]), StringResources.ReadString(34831),
                                            Convert.ToString(reader[StringResources.ReadString(34953)]), StringResources.ReadString(34869),
                                            lcMobileNo.Trim(), StringResources.ReadString(35136),
                                            Convert.ToString(reader[StringResources.ReadString(35005)]), StringResources.ReadString(34831),
                                            Convert.ToString(reader[StringResources.ReadString(35034)]), StringResources.ReadString(34869),
                                            sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    }
                                    else
                                    {
                                        // Every other company on type 16 gets a layout with no
                                        // separator after the base URL and column 35005 appended
                                        // last after resource 35459.
                                        smsUrl = string.Concat(new object[] {
                                            reader[StringResources.ReadString(33911)],
                                            reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                            reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                            reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                            reader[StringResources.ReadString(34930)], StringResources.ReadString(34831),
                                            reader[StringResources.ReadString(34953)], StringResources.ReadString(34869),
                                            lcMobileNo.Trim(), StringResources.ReadString(34831),
                                            reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                            sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)),
                                            StringResources.ReadString(35459), reader[StringResources.ReadString(35005)] });
                                    }
                                    break;
                                // Leaves out columns 34893 and 34930. Column 34953 is followed by
                                // separator 35216 and the trimmed mobile number, and column 35005
                                // goes last after resource 35474.
                                case 17:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)],
                                        reader[StringResources.ReadString(34834)].ToString(), StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34953)], StringResources.ReadString(35216),
                                        lcMobileNo.Trim(), StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)),
                                        StringResources.ReadString(35474), reader[StringResources.ReadString(35005)] });
                                    break;
                                // Any type not listed, including 0, 1 and 3, uses this layout,
                                // which like type 5 has no mobile number and no column 34953.
                                // Column 35005 follows separator 35485.
                                default:
                                    smsUrl = string.Concat(new object[] {
                                        reader[StringResources.ReadString(33911)], StringResources.ReadString(35066),
                                        reader[StringResources.ReadString(34834)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34872)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(34893)], StringResources.ReadString(34869),
                                        reader[StringResources.ReadString(34930)], StringResources.ReadString(35485),
                                        reader[StringResources.ReadString(35005)], StringResources.ReadString(34831),
                                        reader[StringResources.ReadString(35034)], StringResources.ReadString(34869),
                                        sbMessage.Replace(StringResources.ReadString(2477), StringResources.ReadString(35059)) });
                                    break;
                            }

                            // Logs the URL before the character replacements below, so a logged
                            // URL can differ from the one actually requested.
                            if (decrSendMsg == 1)
                                WriteMessageLog(StringResources.ReadString(35498) + smsUrl, false);

                            // Final clean-up runs only on a non-blank URL. Every type replaces
                            // 35517 with 35520 and 35244 with 35247. Types 12 and 13 replace 35527
                            // with 35536, while all others strip 35543 and 35548 entirely.
                            if (!string.IsNullOrWhiteSpace(smsUrl))
                            {
                                if (providerType == 12 || providerType == 13)
                                {
                                    smsUrl = smsUrl.Replace(StringResources.ReadString(35517), StringResources.ReadString(35520)).Replace(StringResources.ReadString(35527), StringResources.ReadString(35536)).Replace(StringResources.ReadString(35244), StringResources.ReadString(35247));
                                }
                                else
                                {
                                    smsUrl = smsUrl.Replace(StringResources.ReadString(35517), StringResources.ReadString(35520)).Replace(StringResources.ReadString(35543), "").Replace(StringResources.ReadString(35548), "").Replace(StringResources.ReadString(35244), StringResources.ReadString(35247));
                                }
                            }

                            // An empty or malformed URL makes WebRequest.Create throw, which the
                            // inner handler logs together with the URL. The request method is
                            // changed from its default only when the URL contains resource 35553,
                            // and no request body is written in either case.
                            WebRequest request = WebRequest.Create(smsUrl);
                            if (smsUrl.Contains(StringResources.ReadString(35553)))
                            {
                                request.Method = StringResources.ReadString(35566);
                            }

                            // These ServicePointManager settings are process-wide, so they also
                            // apply to every later request made anywhere in the application
                            // domain, not just this one. They must be set before GetResponse to
                            // affect this call.
                            ServicePointManager.Expect100Continue = true;
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

                            // A proxy is used only when its host setting is not an empty string.
                            // The port is parsed with Convert.ToInt32, so a non-numeric port
                            // throws inside the inner try and the send is reported as failed.
                            if (webProxyToPush != "")
                            {
                                NetworkCredential proxyCredential = new NetworkCredential(webProxyUserNameToPush, webProxyPassToPush);
                                CredentialCache credentialCache = new CredentialCache();
                                WebProxy proxy = new WebProxy(webProxyToPush, Convert.ToInt32(webProxyPortToPush));
                                // The same credential is registered under two authentication
                                // scheme names for the proxy address. The cache is then assigned
                                // both to the proxy and to the request itself.
                                credentialCache.Add(proxy.Address, StringResources.ReadString(35573), proxyCredential);
                                credentialCache.Add(proxy.Address, StringResources.ReadString(35584), proxyCredential);
                                proxy.Credentials = credentialCache;
                                // Requests to local addresses go direct, skipping the configured
                                // proxy.
                                proxy.BypassProxyOnLocal = true;
                                request.Proxy = proxy;
                                request.Credentials = proxy.Credentials;
                            }

                            // GetResponse sends the request. For HTTP requests an error status
                            // raises WebException, which the inner handler catches, so only
                            // successful replies reach the reader below.
                            WebResponse response = request.GetResponse();
                            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                            {
                                // The whole reply body is read, but success is judged only by the
                                // request not throwing. The body's contents are never inspected.
                                lcResponse = sr.ReadToEnd();
                                if (decrSendMsg == 1)
                                    WriteMessageLog(StringResources.ReadString(35597) + lcResponse, false);
                            }
                            // After a successful send, control leaves both try blocks and falls
                            // through to the Kill and return below, so success and a failed
                            // database connection return the same resource 35795.
                            reader.Close();
                        }
                        catch (Exception ex)
                        {
                            // Send-stage failures close the reader, write an error log entry with
                            // the stack trace, message and URL, and return 35665 instead of the
                            // logged detail.
                            reader.Close();
                            lcResult = StringResources.ReadString(794) + ex.StackTrace.ToString().Trim() + ex.Message.ToString() + StringResources.ReadString(35636) + smsUrl;
                            WriteMessageLog(lcResult, true);
                            Kill(oConn);
                            return StringResources.ReadString(35665);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures before the send stage, such as the query or the provider-type
                        // parse, return the same 35665 text as send failures. Only the log prefix
                        // tells them apart.
                        if (reader != null)
                            reader.Close();
                        lcResult = StringResources.ReadString(35710) + ex.Message.ToString() + StringResources.ReadString(4910) + ex.StackTrace.ToString() + StringResources.ReadString(35636) + smsUrl;
                        WriteMessageLog(lcResult, true);
                        Kill(oConn);
                        return StringResources.ReadString(35665);
                    }
                }
                // Reached both when ConnectToDatabase returns false and after a completed send, as
                // both paths leave the connection block without returning.
                Kill(oConn);
                return lcResult = StringResources.ReadString(35795);
            }

            // Mail path: builds a plain-text message from configured text blocks and sends it
            // synchronously through an SmtpClient built from the web configuration's mail
            // settings.
            if (lcMessageType == StringResources.ReadString(29819))
            {

                // No From address is set on the message itself here; only the configuration
                // section's From is assigned below.
                MailMessage mailTom = new MailMessage();
                SmtpSection smtp = null;
                dt = new DataTable();

                // These five settings are read before the try, so an exception from
                // getWebConfigColl here is not caught by the SMTP handlers below.
                string audLDMailNote = getWebConfigColl(StringResources.ReadString(35862), true, out dt, "", "");
                string audLDMailDetail = getWebConfigColl(StringResources.ReadString(35877), true, out dt, "", "");
                string audLDMailSender = getWebConfigColl(StringResources.ReadString(35892), true, out dt, "", "");
                string audLDMailExtraDetail = getWebConfigColl(StringResources.ReadString(35917), true, out dt, "", "");
                string isAudMailWriteExceptionInMail = getWebConfigColl(StringResources.ReadString(35944), true, out dt, "", "");
                dt = new DataTable();

                try
                {
                    System.Configuration.Configuration configOt = null;

                    // Opens the configuration at path 35963 and takes the first section of the
                    // first nested group under 35988, cast to SmtpSection. If that section is not
                    // an SmtpSection, the cast throws and the general handler below reports it.
                    configOt = WebConfigurationManager.OpenWebConfiguration(StringResources.ReadString(35963));

                    smtp = (SmtpSection)configOt.GetSectionGroup(StringResources.ReadString(35988)).SectionGroups[0].Sections[0];

                    // Overwrites the section's From with an app setting. Only an exactly empty
                    // value is rejected here, and that early return skips logging.
                    smtp.From = ConfigurationManager.AppSettings[StringResources.ReadString(36009)];
                    if (smtp.From == "")
                    {
                        lcResult = StringResources.ReadString(36018);
                        Kill(oConn);
                        return lcResult;
                    }

                    // An invalid address makes MailAddress throw, reaching the general handler.
                    // With no address added, the message has no recipients and SmtpClient.Send
                    // throws InvalidOperationException, which also lands in the general handler.
                    if (!string.IsNullOrEmpty(lcEmailTo))
                    {

                        mailTom.To.Add(new MailAddress(lcEmailTo));
                    }

                    // Sender and detail blocks wrap configured text in fixed resource strings;
                    // audLDMailExtraDetail is appended after the detail text.
                    string emailFromAdd = StringResources.ReadString(36139) + audLDMailSender + StringResources.ReadString(36291);
                    string emailBodyAdd = StringResources.ReadString(36565) + audLDMailDetail + StringResources.ReadString(36626) + audLDMailExtraDetail;

                    // Body layout: two fixed opening lines, the template line with name and order
                    // ID, the sender block, the detail block, a fixed closing line and the
                    // configured note. The separating blank lines come from the bare AppendLine
                    // calls.
                    StringBuilder q = new StringBuilder();

                    q.AppendLine(StringResources.ReadString(36673));
                    q.AppendLine();
                    q.AppendLine(StringResources.ReadString(36702));
                    q.AppendLine();

                    // Same five-way template choice as the HTTP path, but name and order ID are
                    // inserted raw, without percent-encoding, since this text is not part of a
                    // URL.
                    if (lcMessageFor == StringResources.ReadString(34034))
                        q.AppendFormat(StringResources.ReadString(36749), lcName, lcOrderID);
                    else if (lcMessageFor == StringResources.ReadString(32882))
                        q.AppendFormat(StringResources.ReadString(36828), lcName, lcOrderID);
                    else if (lcMessageFor == StringResources.ReadString(34281))
                        q.AppendFormat(StringResources.ReadString(36933), lcName, lcOrderID);
                    else if (!string.IsNullOrWhiteSpace(lcMessageFor))
                        q.AppendFormat(StringResources.ReadString(37046), lcName, lcOrderID);
                    else
                        q.AppendFormat(StringResources.ReadString(37139), lcName, lcOrderID);

                    // AppendFormat adds no line break, so this call ends the template line before
                    // the blank line that follows.
                    q.AppendLine();
                    q.AppendLine(emailFromAdd);
                    q.AppendLine();
                    q.AppendLine(emailBodyAdd);
                    q.AppendLine();
                    q.AppendLine();
                    q.AppendLine(StringResources.ReadString(37301));
                    q.AppendLine();
                    q.AppendLine(audLDMailNote);

                    // Subject selection has only four outcomes: any lcMessageFor other than the
                    // three named values, blank or not, gets the same fallback subject.
                    if (lcMessageFor == StringResources.ReadString(34034))
                        mailTom.Subject = StringResources.ReadString(37318);
                    else if (lcMessageFor == StringResources.ReadString(32882))
                        mailTom.Subject = StringResources.ReadString(37339);
                    else if (lcMessageFor == StringResources.ReadString(34281))
                        mailTom.Subject = StringResources.ReadString(37378);
                    else
                        mailTom.Subject = StringResources.ReadString(37425);

                    mailTom.Body = q.ToString();

                    // The body is sent as plain text, so the line breaks added by AppendLine are
                    // what lay out the mail.
                    mailTom.IsBodyHtml = false;

                    // Host, port, SSL and credentials all come from the configuration section.
                    // Default credentials are switched off so the configured user name and
                    // password are sent.
                    SmtpClient audsmtp = new SmtpClient
                    {
                        Host = smtp.Network.Host,
                        Port = smtp.Network.Port,
                        EnableSsl = smtp.Network.EnableSsl,
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(smtp.Network.UserName, smtp.Network.Password)
                    };

                    // Asks the mail server to report delivery only when it fails; a successful
                    // delivery produces no notice.
                    mailTom.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    // Send blocks until the server accepts or rejects the message. Any exception
                    // skips the success return and goes to one of the handlers below.
                    audsmtp.Send(mailTom);
                    Kill(oConn);
                    return lcResult = StringResources.ReadString(37459);
                }
                catch (SmtpFailedRecipientsException ex)
                {
                    // This handler and the next two read smtp.Network without a null check. The
                    // general handler checks smtp for null, since it also catches failures raised
                    // before smtp is assigned.
                    lcResult = StringResources.ReadString(37520) +
                        ex.StackTrace.ToString().Trim() + StringResources.ReadString(2477) +
                        ex.Message.ToString() + StringResources.ReadString(2477) +
                        smtp.Network.UserName;

                    WriteMessageLog(lcResult, true);
                    Kill(oConn);
                    // All four mail handlers log different prefixes but return the same resource
                    // 37591, so the caller cannot tell the failure kinds apart.
                    return StringResources.ReadString(37591);
                }
                catch (SmtpFailedRecipientException ex)
                {
                    lcResult = StringResources.ReadString(37640) +
                        ex.StackTrace.ToString().Trim() + StringResources.ReadString(2477) +
                        ex.Message.ToString() + StringResources.ReadString(2477) +
                        smtp.Network.UserName;

                    WriteMessageLog(lcResult, true);
                    Kill(oConn);
                    return StringResources.ReadString(37591);
                }
                catch (SmtpException ex)
                {
                    lcResult = StringResources.ReadString(37709) +
                        ex.StackTrace.ToString().Trim() + StringResources.ReadString(2477) +
                        ex.Message.ToString() + StringResources.ReadString(2477) +
                        smtp.Network.UserName;

                    WriteMessageLog(lcResult, true);
                    Kill(oConn);
                    return StringResources.ReadString(37591);
                }
                catch (Exception ex)
                {
                    // smtp is null here when opening the configuration or reading the section
                    // group failed, so the user name is left out of the log in that case.
                    lcResult = StringResources.ReadString(37748) +
                       ex.StackTrace.ToString().Trim() + StringResources.ReadString(2477) +
                       ex.Message.ToString() + StringResources.ReadString(2477) +
                       (smtp != null ? smtp.Network.UserName : "");

                    WriteMessageLog(lcResult, true);
                    Kill(oConn);
                    return StringResources.ReadString(37591);
                }
            }

            // Neither type matched. The type is logged as a non-error entry, and lcResult is still
            // the empty string it started as, which is what the caller receives.
            WriteMessageLog(StringResources.ReadString(37779) + lcMessageType, false);
            Kill(oConn);
            return lcResult;


        }

    }
}
