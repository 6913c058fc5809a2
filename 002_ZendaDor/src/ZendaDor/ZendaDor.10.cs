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
        private sealed partial class c62c4f3a6293ae475fb6193c9ac2eb216
        {
            /// <summary>
            /// Renders the response letter through the report server into the server's file folder.
            /// It stores the returned path and loads the file's bytes, and on failure it appends a
            /// message to the shared error text instead of throwing.
            /// </summary>
            public void BuildResponseLetterPdf()
            {
                // The shared state is read through this local, and the error text is appended to
                // it.
                c9fb1296e64c9bf53b1f18709bbc45e95 outer = cd644ed89d50659e49f90dd9efd5f636a;
                try
                {
                    // The timestamp has one-second resolution. Two calls for the same value within
                    // the same second produce the same file name.
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(1561) + outer.c46cbf8cca6fa750f521b6613b81ecafb + ReportText.cae8bd89309511245f9464f2df6c3ac41(1580) + outer.c46cbf8cca6fa750f521b6613b81ecafb.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(1677) + outer.c46cbf8cca6fa750f521b6613b81ecafb
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.c8ad8b0eae73c9261daded98609af9931
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.c9df8c3297ebdb0a463457d6961b8d2da
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1959) + (outer.ced935a7852d3257014c04c61696bfb74 == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    // Only this value is URL-encoded. The other values are inserted as they are,
                    // so they are expected to hold no characters that need encoding.
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.c8b62c57c69a8d0d5027026fc5d64ce96)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.c250b4162f7c78a73c87361a6e7cd0520
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.cb273742ca5778b0707208cceba5dbc90
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.cdf69226c46e54ac4cca47ec6a6c994dc
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.c8bd144bcc0ab3721ee940931c70783bd
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.c479acee0716c4646b8733de7b6b81733
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2273);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2487) + outer.c9d7759fd9ac8513e5861b5df6afa10bf
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2530) + outer.cca7227bf7531575b16667959a178ede2
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2573) + outer.c250b4162f7c78a73c87361a6e7cd0520;

                    c43c88d03e71cefcf57220b4f2182a1f6 = outer.c47af024842356113948dd2ae16a51ca0.GetMyReportPDF(url, wordcname, "");
                    // A result that is null, blank or starts with "no" counts as a failure. A
                    // one-character result makes Substring(0, 2) throw, and the catch below
                    // reports that the same way.
                    if (string.IsNullOrWhiteSpace(c43c88d03e71cefcf57220b4f2182a1f6) || c43c88d03e71cefcf57220b4f2182a1f6.Substring(0, 2) == "no")
                    {
                        // Messages from all three builders accumulate in the same field. Each one
                        // ends with a newline so they stay on separate lines. A blank result adds
                        // only the prefix.
                        outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1响应函Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(c43c88d03e71cefcf57220b4f2182a1f6) ? "" : c43c88d03e71cefcf57220b4f2182a1f6) + " \n";
                        // An empty string tells the caller that no file was produced.
                        c43c88d03e71cefcf57220b4f2182a1f6 = "";
                    }
                    else
                    {
                        // Removes the folder prefix from the returned path before checking the
                        // file. If the file does not exist in the file folder, the byte field keeps
                        // its earlier value and no error is recorded.
                        c43c88d03e71cefcf57220b4f2182a1f6 = c43c88d03e71cefcf57220b4f2182a1f6.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + c43c88d03e71cefcf57220b4f2182a1f6;

                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                // Convert.ToInt32 throws an OverflowException for files longer
                                // than int.MaxValue bytes (about 2 GB), and the catch turns that
                                // into an error message.
                                c6aea02d2ab03e5afe9b1c550d757881c = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1响应函Pdf时发生错误:  " + ex.Message + " \n";
                    // Any exception in building the URL, rendering or reading leaves the path
                    // empty. The byte field keeps whatever it held before.
                    c43c88d03e71cefcf57220b4f2182a1f6 = "";
                }
            }

            /// <summary>
            /// Same flow as the response letter, with its own file name prefix and URL parts. Its
            /// result lands in separate path and byte fields.
            /// </summary>
            public void BuildOrderReportPdf()
            {
                c9fb1296e64c9bf53b1f18709bbc45e95 outer = cd644ed89d50659e49f90dd9efd5f636a;
                try
                {
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(4661) + outer.c46cbf8cca6fa750f521b6613b81ecafb.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(150691) + outer.c46cbf8cca6fa750f521b6613b81ecafb
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.c8ad8b0eae73c9261daded98609af9931
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.c9df8c3297ebdb0a463457d6961b8d2da
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(150925) + (outer.ced935a7852d3257014c04c61696bfb74 == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.c8b62c57c69a8d0d5027026fc5d64ce96)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.c250b4162f7c78a73c87361a6e7cd0520
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.cb273742ca5778b0707208cceba5dbc90
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.cdf69226c46e54ac4cca47ec6a6c994dc
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.c8bd144bcc0ab3721ee940931c70783bd
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.c479acee0716c4646b8733de7b6b81733
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151004) + outer.c49ac0ef92fc69384239b5423c01dbac6
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151093) + outer.c3e7421439d8d1733ee77989572fc0334
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151126);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(10284) + outer.c250b4162f7c78a73c87361a6e7cd0520;

                    cb471363cd56b5530b7d0a4c28700f1a2 = outer.c47af024842356113948dd2ae16a51ca0.GetMyReportPDF(url, wordcname, "");
                    if (string.IsNullOrWhiteSpace(cb471363cd56b5530b7d0a4c28700f1a2) || cb471363cd56b5530b7d0a4c28700f1a2.Substring(0, 2) == "no")
                    {
                        outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1接单汇报表Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(cb471363cd56b5530b7d0a4c28700f1a2) ? "" : cb471363cd56b5530b7d0a4c28700f1a2) + " \n";
                        cb471363cd56b5530b7d0a4c28700f1a2 = "";
                    }
                    else
                    {
                        cb471363cd56b5530b7d0a4c28700f1a2 = cb471363cd56b5530b7d0a4c28700f1a2.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + cb471363cd56b5530b7d0a4c28700f1a2;

                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                c82d2f26125a9f6f25d30fdcfbe43506d = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other catch blocks, this message has no spaces after the colon.
                    outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1接单汇报表Pdf时发生错误:" + ex.Message + " \n";
                    cb471363cd56b5530b7d0a4c28700f1a2 = "";
                }
            }

            /// <summary>
            /// Same flow as the order report, with a different file name prefix and flag segment.
            /// </summary>
            public void BuildKeyAccountReportPdf()
            {
                c9fb1296e64c9bf53b1f18709bbc45e95 outer = cd644ed89d50659e49f90dd9efd5f636a;
                try
                {
                    string wordname = ReportText.cae8bd89309511245f9464f2df6c3ac41(151249) + outer.c46cbf8cca6fa750f521b6613b81ecafb.Trim() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
                    string wordcname = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + wordname;
                    // The two values after this segment are c8bd144bcc0ab3721ee940931c70783bd and
                    // c479acee0716c4646b8733de7b6b81733. The other two builders use
                    // c8ad8b0eae73c9261daded98609af9931 and c9df8c3297ebdb0a463457d6961b8d2da
                    // here.
                    string url = ReportText.cae8bd89309511245f9464f2df6c3ac41(150691) + outer.c46cbf8cca6fa750f521b6613b81ecafb
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1909) + outer.c8bd144bcc0ab3721ee940931c70783bd
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(1936) + outer.c479acee0716c4646b8733de7b6b81733
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151270) + (outer.ced935a7852d3257014c04c61696bfb74 == 1)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(5180);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(2097) + HttpUtility.UrlEncode(outer.c8b62c57c69a8d0d5027026fc5d64ce96)
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2126) + outer.c250b4162f7c78a73c87361a6e7cd0520
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2155) + outer.cb273742ca5778b0707208cceba5dbc90
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2190) + outer.cdf69226c46e54ac4cca47ec6a6c994dc
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2215) + outer.c8bd144bcc0ab3721ee940931c70783bd
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(2246) + outer.c479acee0716c4646b8733de7b6b81733
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151004) + outer.c49ac0ef92fc69384239b5423c01dbac6
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151093) + outer.c3e7421439d8d1733ee77989572fc0334
                        + ReportText.cae8bd89309511245f9464f2df6c3ac41(151126);
                    url = url + ReportText.cae8bd89309511245f9464f2df6c3ac41(10284) + outer.c250b4162f7c78a73c87361a6e7cd0520;

                    c7c8ceb57816320851ab9dd24c8d3e885 = outer.c47af024842356113948dd2ae16a51ca0.GetMyReportPDF(url, wordcname, "");
                    if (string.IsNullOrWhiteSpace(c7c8ceb57816320851ab9dd24c8d3e885) || c7c8ceb57816320851ab9dd24c8d3e885.Substring(0, 2) == "no")
                    {
                        // The message text is identical to the order report's, so the two failures
                        // read the same in the error text.
                        outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1接单汇报表Pdf时发生错误:  " + (string.IsNullOrWhiteSpace(c7c8ceb57816320851ab9dd24c8d3e885) ? "" : c7c8ceb57816320851ab9dd24c8d3e885) + " \n";
                        c7c8ceb57816320851ab9dd24c8d3e885 = "";
                    }
                    else
                    {
                        c7c8ceb57816320851ab9dd24c8d3e885 = c7c8ceb57816320851ab9dd24c8d3e885.Replace("filebaseditor/file/", "");
                        string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "filebaseditor/file/" + c7c8ceb57816320851ab9dd24c8d3e885;

                        if (File.Exists(pdfFile))
                        {
                            using (FileStream pFileStream = new FileStream(pdfFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                System.IO.BinaryReader r = new System.IO.BinaryReader(pFileStream);
                                c0d689c0288d33a10f879bf13ab8e66ba = r.ReadBytes(Convert.ToInt32(pFileStream.Length));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    outer.cde0706fdb17cbf8999808e217f9a3a95 += "生成1对1接单汇报表Pdf时发生错误:  " + ex.Message + " \n";
                    c7c8ceb57816320851ab9dd24c8d3e885 = "";
                }
            }
        }
    }
}
