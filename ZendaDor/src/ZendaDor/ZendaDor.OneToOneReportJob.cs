/*
 * Produces PDF reports for one login by building a report URL from values in the shared context,
 * asking the context's service to render it to a file under the application's filebaseditor/file
 * folder, and loading that file's bytes into a matching field. The three builders do not depend on
 * each other and can run in any order; what they share is the context, whose returnMessage
 * collects one line of error text per failure. On success a builder leaves a folder-relative name
 * in its path field and the file bytes in its byte field. On failure it sets the path field to an
 * empty string and leaves the byte field as it was.
 */
using DevExpress.Pdf;
using Model;
using System;
using System.IO;
using System.Web;
using ReportText = A.c7ecb376f0c602d9099ecd3f1127df88a;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        private sealed partial class OneToOneReportJob
        {
            /// <summary>
            /// Builds the response letter PDF. On success, responseLetterFilePath holds a name
            /// relative to filebaseditor/file and responseLetterFile holds its bytes.
            /// </summary>
            public void BuildResponseLetterPdf()
            {
                // Every input, and the returnMessage output, goes through this one local
                // reference, so a later reassignment of the context field does not affect a run
                // already in progress.
                OneToOneReportContext outer = context;
                try
                {
                    // The login ID goes in twice, once as given and once trimmed, followed by a
                    // 14-digit timestamp to the second. For loginID "ab " the tail is "ab" plus
                    // the 14 digits plus ".pdf". Two calls for the same login within one second
                    // produce the same name.
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(1561) + outer.loginID + ReportText.cae8bd89309511245f9464f2df6c3ac41(1580) + outer.loginID.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    // This is the target path handed to the service. The success branch repeats
                    // the folder text as a literal, so both places must change together.
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    // The flag is concatenated as a bool, so it appears as True when flag equals 1
                    // and as False for any other value, such as 0 or 2.
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(1677) + outer.loginID
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.reportArg1
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.reportArg2
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1959) + (outer.flag == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    // Only reportArg3 is URL-encoded. The other arguments go in as they are, so
                    // characters such as spaces or & in them reach the URL unchanged.
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.reportArg3)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.reportArg4
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.reportArg5
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.reportArg6
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.reportArg7
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.reportArg8
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2273);
                    // reportArg4 appears a second time here, after already being added in the
                    // previous group.
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2487) + outer.reportArg9
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2530) + outer.reportArg10
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2573) + outer.reportArg4;

                    // The third argument is an empty string in every builder. The reply is treated
                    // below as a file path unless it is blank or starts with "no".
                    responseLetterFilePath = outer.service.GetMyReportPDF(url, wordcname, "");
                    // A non-blank reply of exactly one character makes Substring(0, 2) throw
                    // ArgumentOutOfRangeException, which is then reported by the catch block
                    // instead.
                    if (string.IsNullOrWhiteSpace(responseLetterFilePath) || responseLetterFilePath.Substring(0, 2) == "no")
                    {
                        // The message is appended, not assigned, so text from earlier builders is
                        // kept; each entry ends with a space and a newline. A blank reply adds the
                        // prefix with nothing after it.
                        outer.returnMessage += "生成1对1响应函Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(responseLetterFilePath) ? "" : responseLetterFilePath) + " \n";
                        // Callers can check for an empty path to see that this builder failed.
                        // responseLetterFile is not cleared here.
                        responseLetterFilePath = "";
                    }
                    else
                    {
                        // Removes the folder prefix from the returned path before checking the
                        // file. If the file does not exist in the file folder, the byte field keeps
                        // its earlier value and no error is recorded.
                        responseLetterFilePath = responseLetterFilePath.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + responseLetterFilePath;

                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                // Convert.ToInt32 throws OverflowException for a file larger than
                                // int.MaxValue bytes, which sends control to the catch block and
                                // resets the path.
                                responseLetterFile = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from URL building, the service call or the file read ends up
                    // here. The path is reset, but the byte field keeps whatever it held before.
                    outer.returnMessage += "生成1对1响应函Pdf时发生错误:  " + ex.Message + " \n";
                    responseLetterFilePath = "";
                }
            }

            /// <summary>
            /// Follows the same flow as BuildResponseLetterPdf, with its own file name and URL, and
            /// stores its results in orderReportFilePath and orderReportFile.
            /// </summary>
            public void BuildOrderReportPdf()
            {
                OneToOneReportContext outer = context;
                try
                {
                    // Unlike the response letter name, the login ID appears only once here, and it
                    // is trimmed.
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(4661) + outer.loginID.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    // Starts with a different segment than the response letter URL, and the flag
                    // follows a different segment too.
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(150691) + outer.loginID
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.reportArg1
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.reportArg2
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(150925) + (outer.flag == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.reportArg3)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.reportArg4
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.reportArg5
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.reportArg6
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.reportArg7
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.reportArg8
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151004) + outer.reportArg11
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151093) + outer.reportArg12
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151126);
                    // The URL closes with reportArg4 again, so that value appears twice in this
                    // URL as well.
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(10284) + outer.reportArg4;

                    orderReportFilePath = outer.service.GetMyReportPDF(url, wordcname, "");
                    // Uses the same failure test as the response letter: a blank reply, or one
                    // starting with "no".
                    if (string.IsNullOrWhiteSpace(orderReportFilePath) || orderReportFilePath.Substring(0, 2) == "no")
                    {
                        outer.returnMessage += "生成1对1接单汇报表Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(orderReportFilePath) ? "" : orderReportFilePath) + " \n";
                        orderReportFilePath = "";
                    }
                    else
                    {
                        // Replace removes every occurrence of the folder text, not just a leading
                        // one. A reply without that text passes through unchanged.
                        orderReportFilePath = orderReportFilePath.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + orderReportFilePath;

                        // If the file is missing, orderReportFile keeps its earlier value and no
                        // message is added.
                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                orderReportFile = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the path is reset here; orderReportFile is left as it was.
                    outer.returnMessage += "生成1对1接单汇报表Pdf时发生错误:" + ex.Message + " \n";
                    orderReportFilePath = "";
                }
            }

            /// <summary>
            /// Builds the key account report into keyAccountReportFilePath and
            /// keyAccountReportFile. Its URL uses the same segments as the order report except for
            /// the segment before the flag and the first two values.
            /// </summary>
            public void BuildKeyAccountReportPdf()
            {
                OneToOneReportContext outer = context;
                try
                {
                    // Uses the same name pattern as the order report, with its own leading
                    // segment.
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(151249) + outer.loginID.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    // The two values after this segment are reportArg7 and
                    // reportArg8. The other two builders use
                    // reportArg1 and reportArg2
                    // here.
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(150691) + outer.loginID
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.reportArg7
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.reportArg8
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151270) + (outer.flag == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.reportArg3)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.reportArg4
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.reportArg5
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.reportArg6
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.reportArg7
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.reportArg8
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151004) + outer.reportArg11
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151093) + outer.reportArg12
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151126);
                    // Ends with the same closing segment and reportArg4 as the order report URL.
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(10284) + outer.reportArg4;

                    // The reply overwrites keyAccountReportFilePath before it is checked. Any
                    // error text in it is copied into the message and then cleared.
                    keyAccountReportFilePath = outer.service.GetMyReportPDF(url, wordcname, "");
                    if (string.IsNullOrWhiteSpace(keyAccountReportFilePath) || keyAccountReportFilePath.Substring(0, 2) == "no")
                    {
                        // The message text is the same as in BuildOrderReportPdf, so in
                        // returnMessage a failure here looks the same as an order report failure.
                        outer.returnMessage += "生成1对1接单汇报表Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(keyAccountReportFilePath) ? "" : keyAccountReportFilePath) + " \n";
                        keyAccountReportFilePath = "";
                    }
                    else
                    {
                        keyAccountReportFilePath = keyAccountReportFilePath.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + keyAccountReportFilePath;

                        // If the file is missing, keyAccountReportFile stays unchanged and no
                        // message is added.
                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                keyAccountReportFile = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reports the error and resets the path as the other builders do. Any message
                    // from a builder called after this one is appended after this line.
                    outer.returnMessage += "生成1对1接单汇报表Pdf时发生错误:  " + ex.Message + " \n";
                    keyAccountReportFilePath = "";
                }
            }
        }
    }
}
