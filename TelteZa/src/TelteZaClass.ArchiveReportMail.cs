/*
 * Emails an archive report and returns a status string. With an attachment name it sends that one
 * file, which must resolve inside a fixed attachment folder. Without one it scans a working folder
 * for files whose path contains fileext, pulls up to four named entries out of each matching zip,
 * renames each with a timestamp, and attaches it. SMTP settings come from the web configuration's
 * first mail section; body text comes from configuration values and StringResources. After
 * sending, or after any failure, files matching fileext are deleted from the working folder, and
 * Kill(oConn) runs before each return.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.IO;
using System.Web.UI;
using System.Net;
using System.Net.Mail;
using System.Net.Configuration;
using Ionic.Zip;
using App.Models;

namespace TelteZa
{
    public partial class TelteZaClass
    {
        /// <summary>
        /// Returns a resource-based status string; a non-empty MailAttachment switches from
        /// folder-scan mode to single-file mode.
        /// </summary>
        private string SendArchiveReport(string ToMailID, string fileext, string MailAttachment = "")
        {
            // These working names are declared outside the try so both catch blocks can write them
            // into their log and error text.
            string PdfName = "";
            string ekycName = "";
            string DpEkycName = "";
            string PasName = "";
            string xbrlName = "";
            string fleName = "";
            string filePath = "";
            string renamedName = "";
            string renamedPath = "";
            string zipPath = "";
            string responseResult = "";
            string folderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(68333));
            MailMessage mail = new MailMessage();
            SmtpSection smtpSection = null;
            DataTable dtConfig = new DataTable();
            // dtConfig is overwritten by each of these four calls, so only the string results are
            // used.
            string footerText = getWebConfigColl(StringResources.ReadString(35862), true, out dtConfig, "", "");
            string contactText = getWebConfigColl(StringResources.ReadString(35877), true, out dtConfig, "", "");
            string introText = getWebConfigColl(StringResources.ReadString(35892), true, out dtConfig, "", "");
            string contactSuffix = getWebConfigColl(StringResources.ReadString(35917), true, out dtConfig, "", "");

            try
            {
                System.Configuration.Configuration config = WebConfigurationManager.OpenWebConfiguration(StringResources.ReadString(35963));
                // The cast takes the first section of the first group under the named section
                // group; any other layout throws InvalidCastException or an index error, which the
                // outer catch handles.
                smtpSection = (SmtpSection)config.GetSectionGroup(StringResources.ReadString(35988)).SectionGroups[0].Sections[0];
                // A missing sender returns at once, before the status mapping at the end, so this
                // message reaches the caller unchanged.
                if (string.IsNullOrEmpty(smtpSection.From))
                {
                    responseResult = StringResources.ReadString(36018);
                    WriteMessageLog(responseResult, false);
                    Kill(oConn);
                    return responseResult;
                }

                // An empty ToMailID adds no recipient, so Send fails and the outer catch runs.
                if (!string.IsNullOrEmpty(ToMailID))
                {
                    mail.To.Add(new MailAddress(ToMailID));
                }

                bool hasAttachment = MailAttachment != "";
                string introLine = StringResources.ReadString(36139) + introText + StringResources.ReadString(36291);
                string contactLine = StringResources.ReadString(36565) + contactText + StringResources.ReadString(36626) + contactSuffix;

                StringBuilder body = new StringBuilder();
                body.AppendLine(StringResources.ReadString(36673));
                body.AppendLine();
                body.AppendLine(StringResources.ReadString(36702));
                body.AppendLine();
                // AppendFormat with no arguments still parses the chosen resource text as a format
                // string.
                body.AppendFormat(StringResources.ReadString(hasAttachment ? 70561 : 70760));
                body.AppendLine();
                body.AppendLine(introLine);
                body.AppendLine();
                body.AppendLine(contactLine);
                body.AppendLine();
                body.AppendLine();
                body.AppendLine(StringResources.ReadString(37301));
                body.AppendLine();
                body.AppendLine(footerText);
                mail.Body = body.ToString();

                if (hasAttachment)
                {
                    string attachmentFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringResources.ReadString(70722));
                    string attachmentPath = attachmentFolder + StringResources.ReadString(5413) + MailAttachment;
                    // The joined path must resolve under attachmentFolder. A name such as
                    // "..\x.txt" escapes it, and the exception goes to the outer catch, which
                    // deletes the files matching fileext.
                    if (!IsPathInsideFolder(attachmentFolder, attachmentPath))
                    {
                        throw new ArgumentException("The attachment must be a file inside the attachment folder.", "MailAttachment");
                    }
                    mail.Subject = StringResources.ReadString(70739);
                    mail.Attachments.Add(new Attachment(attachmentPath));
                }
                else
                {
                    mail.Subject = StringResources.ReadString(70902);
                    string[] fileNames = Directory.GetFiles(folderPath).Select(file => GetBaseFileName(file)).ToArray();
                    for (int index = 0; index < fileNames.Length; index++)
                    {
                        string fullPath = folderPath + StringResources.ReadString(5413) + fileNames[index];
                        // This is a substring test on the whole path, not an extension check, and
                        // an empty fileext matches every file.
                        if (!fullPath.Contains(fileext.Trim()))
                        {
                            continue;
                        }

                        try
                        {
                            string dot = StringResources.ReadString(70929);
                            // Each name is the text before the first dot plus a fixed suffix, so
                            // "abc.zip" gives "abc" plus the suffix. A file name with no dot makes
                            // IndexOf return -1, Substring throws, and the inner catch logs the
                            // file and moves on.
                            PdfName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70932);
                            ekycName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70941);
                            DpEkycName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70958);
                            PasName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70967);
                            xbrlName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70984);
                            fleName = fileNames[index].Substring(0, fileNames[index].IndexOf(dot)) + StringResources.ReadString(70995);
                            // fullPath is already rooted because folderPath comes from the
                            // absolute base directory, so Path.Combine returns fullPath unchanged.
                            zipPath = Path.Combine(folderPath, fullPath);

                            if (File.Exists(zipPath) && fullPath.Contains(StringResources.ReadString(41774)))
                            {
                                using (ZipFile zip = ZipFile.Read(zipPath))
                                {
                                    // Each pair holds an entry name and the suffix that is
                                    // appended again after the timestamp when the extracted file
                                    // is renamed.
                                    string[][] entries =
                                    {
                                        new[] { PdfName, StringResources.ReadString(70932) },
                                        new[] { ekycName, StringResources.ReadString(70941) },
                                        new[] { DpEkycName, StringResources.ReadString(70958) },
                                        new[] { xbrlName, StringResources.ReadString(70984) }
                                    };
                                    foreach (string[] entry in entries)
                                    {
                                        // Absent entries are skipped, so a zip can add anywhere
                                        // from zero to four attachments.
                                        if (!zip.ContainsEntry(entry[0]))
                                        {
                                            continue;
                                        }
                                        zip.ExtractSelectedEntries(StringResources.ReadString(71016) + entry[0], null, folderPath, ExtractExistingFileAction.OverwriteSilently);
                                        filePath = Path.Combine(folderPath, entry[0]);
                                        // Example: entry "abc" plus suffix becomes "abc", then the
                                        // current time in the resource pattern, then the suffix.
                                        // Two runs within the same formatted time make File.Move
                                        // throw, and the inner catch handles it.
                                        renamedName = entry[0].Substring(0, entry[0].IndexOf(dot)) + DateTime.Now.ToString(StringResources.ReadString(71031)) + entry[1];
                                        renamedPath = Path.Combine(folderPath, renamedName);
                                        File.Move(filePath, renamedPath);
                                        mail.Attachments.Add(new Attachment(renamedPath));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The logged names keep their last assigned values, so after a failure
                            // some may belong to an earlier file in the loop.
                            string separator = StringResources.ReadString(2477);
                            WriteMessageLog(string.Concat(new string[]
                            {
                                StringResources.ReadString(71072), Environment.NewLine,
                                StringResources.ReadString(16496), ex.Message, Environment.NewLine,
                                StringResources.ReadString(26563), ex.StackTrace, Environment.NewLine,
                                PdfName, separator, ekycName, separator, DpEkycName, separator,
                                PasName, separator, xbrlName, separator, fleName, separator,
                                filePath, separator, renamedName, separator, renamedPath,
                                StringResources.ReadString(71139), zipPath
                            }), false);
                        }
                    }
                }

                mail.IsBodyHtml = false;
                SmtpClient smtp = new SmtpClient();
                smtp.Host = smtpSection.Network.Host;
                smtp.Port = smtpSection.Network.Port;
                smtp.EnableSsl = smtpSection.Network.EnableSsl;
                smtp.UseDefaultCredentials = false;
                // Credentials always come from the configuration section, never from the process
                // identity.
                smtp.Credentials = new NetworkCredential(smtpSection.Network.UserName, smtpSection.Network.Password);
                mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                smtp.Send(mail);
                // The message and its attachments are disposed here, before the delete loop below
                // removes the attached files.
                mail.Dispose();
                mail = null;
                smtp.Dispose();
                smtp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // With an empty fileext nothing is deleted, although the scan above matched every
                // file.
                if (fileext == "")
                {
                    responseResult = StringResources.ReadString(71164) + ToMailID;
                }
                else
                {
                    // These names pass through GetFileNameOnly and are rejoined with the same
                    // separator resource used during the scan.
                    string[] sentFiles = Directory.GetFiles(folderPath).Select(file => GetFileNameOnly(file)).ToArray();
                    foreach (string sentFile in sentFiles)
                    {
                        string fullPath = folderPath + StringResources.ReadString(5413) + sentFile;
                        if (fullPath.Contains(fileext.Trim()))
                        {
                            // This deletes the original zips and any renamed extracted files whose
                            // path contains fileext.
                            File.Delete(fullPath);
                        }
                    }
                    responseResult = StringResources.ReadString(71283) + ToMailID;
                }
            }
            catch (Exception ex)
            {
                WriteMessageLog(StringResources.ReadString(71410) + ex.Message, false);
                if (mail != null)
                {
                    mail.Dispose();
                    mail = null;
                }
                // On any failure with a non-empty fileext, the same substring rule removes matching
                // files, so a retry starts from whatever is newly placed in the folder.
                string[] leftFiles = Directory.GetFiles(folderPath).Select(file => GetLeafFileName(file)).ToArray();
                foreach (string leftFile in leftFiles)
                {
                    string fullPath = folderPath + StringResources.ReadString(5413) + leftFile;
                    if (fileext != "" && fullPath.Contains(fileext.Trim()))
                    {
                        File.Delete(fullPath);
                    }
                }

                // The error text joins the message, stack trace and working names. The final
                // mapping below then keeps or replaces it by the same prefix test as a success
                // message.
                string separator = StringResources.ReadString(2477);
                responseResult = string.Concat(new string[]
                {
                    StringResources.ReadString(71445), ex.Message,
                    StringResources.ReadString(14921), ex.StackTrace,
                    PdfName, separator, ekycName, separator, DpEkycName, separator,
                    PasName, separator, xbrlName, separator, fleName, separator,
                    filePath, separator, renamedName, separator, renamedPath
                });
                WriteMessageLog(responseResult, false);
            }

            // A result is passed on only when its first two characters equal the resource prefix;
            // any other result becomes one fixed resource message.
            responseResult = responseResult.Substring(0, 2) == StringResources.ReadString(2472) ? responseResult : StringResources.ReadString(71526);
            Kill(oConn);
            return responseResult;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, so ".." segments and relative parts are
        /// resolved before the comparison.
        /// </summary>
        private static bool IsPathInsideFolder(string baseFolder, string candidatePath)
        {
            // Exactly one trailing separator is added, so the base "C:\app\files" becomes
            // "C:\app\files\" and does not match a sibling such as "C:\app\filesX\a.pdf".
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The comparison ignores case. "C:\app\files\..\web.config" resolves to
            // "C:\app\web.config", which fails the prefix test.
            return Path.GetFullPath(candidatePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
