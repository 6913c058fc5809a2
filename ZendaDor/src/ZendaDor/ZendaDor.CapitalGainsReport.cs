/*
 * Produces the short-term/long-term capital gains report either as a PDF or through the
 * TelteZaClass method of the same name. When the menu name contains either PDF menu constant, it
 * decodes the client code, builds a file path under the reports folder, assembles a query string
 * carrying dates, credentials and firm settings, and passes it to GetMyReportPDF. Otherwise every
 * argument is forwarded unchanged to TelteZaClass.
 */
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.ServiceModel;
using static PelriZa.Model;
using ZendaDor.Reports;
using System.Security.Principal;

using System.ServiceModel.Channels;
using System.Net.Mail;
namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        #region

        public string getShortTermLongTerm(string lcFirmNumber, string ldStartdate, string ldEnddate, string lcIncludeCharges, int lnAngleselection, string lcClientcode, string lcBranchId, string lcFinancialYear, string lcDataString, string lcMenuName,int lnShowPendingTrades, string tcSortorder = "", int tnAscdesc = 0)
        {
            string gcReturnPath = string.Empty;
            // The "u" and "p" settings are used as stored when "Value" is "Liquid"; otherwise they
            // are AES-decrypted first.
            string tcUserid = ConfigurationManager.AppSettings["Value"] == "Liquid" ? ConfigurationManager.AppSettings["u"] : ZendaDor.EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["u"]);
            string tcPwd = ConfigurationManager.AppSettings["Value"] == "Liquid" ? ConfigurationManager.AppSettings["p"] : ZendaDor.EncryptionAlgorithm.Decrypt<AesManaged>(ConfigurationManager.AppSettings["p"]);
            TelteZa.TelteZaClass LdMobObj = new TelteZa.TelteZaClass();

            string postData = string.Empty, gcPath, gcBasepath, lcPurl, rc;

            // Both sides are uppercased, so the substring match ignores case.
            if (lcMenuName.ToUpper().Contains(Const.MENU_VIEW_PDF_REPORT.ToUpper()) || lcMenuName.ToUpper().Contains(Const.MENU_VIEW_PDF_REPORTS.ToUpper()))
            {
                // The client code is decoded before anything else because the decoded value goes
                // into both the file name and the query.
                lcClientcode = LdMobObj.Decodethestring(lcClientcode.Trim(), true);
                lcPurl = string.Empty;
                // The suffix is NEW_PDF for the plural PDF menu name and OLD_PDF for the singular
                // one.
                gcPath = string.Join("", Const.FOLDER_NO, "\\", lcClientcode, "_", DateTime.Now.ToString(Const.REPORT_FORMAT), lcMenuName.ToUpper().Contains(Const.MENU_VIEW_PDF_REPORTS.ToUpper())? Const.NEW_PDF : Const.OLD_PDF);
                gcBasepath = string.Format("{0}reports\\{1}", AppDomain.CurrentDomain.BaseDirectory, gcPath);
                string lcReportFolder = Path.GetFullPath(string.Format("{0}reports\\{1}\\", AppDomain.CurrentDomain.BaseDirectory, Const.FOLDER_NO));
                // Resolving both full paths collapses any relative segments in the client code; a
                // file that would land outside reports\FOLDER_NO ends the method with an empty
                // string.
                if (!Path.GetFullPath(gcBasepath).StartsWith(lcReportFolder, StringComparison.OrdinalIgnoreCase))
                {
                    return gcReturnPath;
                }
                // The branch is blanked, so the request carries an empty branch parameter whatever
                // the caller passed.
                lcBranchId = "";
                // The bool is concatenated as "True" only when lcIncludeCharges equals Const.YES,
                // and as "False" otherwise.
                lcPurl = string.Concat(lcPurl, "?cCode=", HttpUtility.UrlEncode(lcClientcode), "&sDate=", HttpUtility.UrlEncode(ldStartdate),
                "&eDate=", HttpUtility.UrlEncode(ldEnddate), "&includeDummyCharges=", lcIncludeCharges == Const.YES ? true : false,
                "&btnformet=2&employeecode=", HttpUtility.UrlEncode(tcUserid),"&Password=", HttpUtility.UrlEncode(tcPwd));

                lcPurl = string.Concat(lcPurl, "&sources=", "LiveLinkId", "&appcode=", lcFirmNumber, "&companyname=", lcFirmNumber, "&finyr=", lcFinancialYear,
                    "&branch=", lcBranchId, "&sdatef=", HttpUtility.UrlEncode(ldStartdate), "&edatef=", HttpUtility.UrlEncode(ldEnddate));

                    // lcPurl already starts with "?", so it follows the page name directly.
                    rc = string.Format(@"{0}reports/ShortTermLongTermNew.aspx{1}&Pendingtr={2}&dsn={3}&DataBase={4}", Const.SERVERPORTNAME, lcPurl, lnShowPendingTrades, lcFirmNumber, HttpUtility.UrlEncode(lcDataString));

                // The PDF's absolute path and its relative name go into the query as well as to
                // GetMyReportPDF.
                postData = string.Concat(rc, "&pdfname=", gcBasepath, "&fileName=", gcPath, "&firmid=", lcFirmNumber);	
                gcReturnPath = GetMyReportPDF(postData, gcBasepath, Const.YES);
            }
            else
            {   gcReturnPath = LdMobObj.getShortTermLongTerm(lcFirmNumber, ldStartdate, ldEnddate, lcIncludeCharges, lnAngleselection, lcClientcode, lcBranchId, lcFinancialYear, lcDataString, lcMenuName,lnShowPendingTrades, tcSortorder , tnAscdesc);
            }

            return gcReturnPath;
        }

        #endregion
    }
}
