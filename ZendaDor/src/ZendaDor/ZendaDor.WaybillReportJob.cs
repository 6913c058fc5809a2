/*
 * Builds PDF statistics reports by sending a URL-encoded query to a report server through
 * context.service.GetMyReportPDF and then reading the produced file into a byte array. Each Build
 * method makes a per-login, per-second file name under the application's DownLoadFile\Report
 * folder and appends filter values from the shared context to the query. It then reads the
 * returned status string, where an empty or "ER"-prefixed result means failure and an "OK:" prefix
 * is stripped to get the written path. On failure the method appends to context.ReturnMesssage and
 * sets its own path field to "", so callers can test that field.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Model;
using System.Data.SqlClient;
using TelteZa;
using System.Web;
using DevExpress.XtraReports.UI;

namespace ZendaDor
{
    public partial class ZendaDor : IZendaDor
    {
        private sealed partial class ReportJob
        {
            /// <summary>
            /// Convert.ToString turns null into an empty string, so a missing filter still yields
            /// an empty query value. URL encoding keeps characters such as '&amp;', '=' or spaces
            /// inside a value from splitting the query string.
            /// </summary>
            private static string EncodeReportArg(object value)
            {
                return HttpUtility.UrlEncode(Convert.ToString(value));
            }

            /// <summary>
            /// 已提货运单统计表
            /// </summary>
            public void BuildWaybillReport()
            {
                // Everything below reports failures through the catch, including exceptions from
                // the status checks and from file reading.
                try
                {
                    // The name is the prefix, the trimmed loginID and a 14-digit timestamp to the
                    // second. Two calls for the same login in the same second therefore target the
                    // same file.
                    string FileName = string.Concat(@"WaybillTransportStatistics", context.loginID.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss"), ".pdf");
                    // The folder name is appended directly after BaseDirectory, which normally
                    // ends with a directory separator.
                    string FilePath = string.Format(@"{0}DownLoadFile\Report\{1}", AppDomain.CurrentDomain.BaseDirectory, FileName);
                    //获取报表的原地址
                    string address = ReportServerUrl() + @"report/rwservlet?server=rep_server&report=\\fileserver.example\\reports$\\报表\\系统管理\\运单及作业情况统计.rdl&userid=REPORT_USER/REPORT_PASSWORD@REPORT_DB&desformat=pdf&destype=File&loginID="
                                       + EncodeReportArg(context.loginID) + "&driver=" + EncodeReportArg(context.driver) + "&clientNum=" + EncodeReportArg(context.clientNum) + "&car=" + EncodeReportArg(context.car)
                                       + "&TaskID=" + HttpUtility.UrlEncode(context.taskID) + "&startTime=" + EncodeReportArg(context.startTime)
                                       + "&endTime=" + EncodeReportArg(context.endTime) + "&pact=" + EncodeReportArg(context.pact) + "&tag=3";
                    // The result is a status string rather than plain data, so it is examined by
                    // its first two characters.
                    wbtsFilePath = context.service.GetMyReportPDF(address, FilePath, "60");
                    // IsNullOrWhiteSpace is tested first so that Substring never runs on null. A
                    // one-character result still makes Substring(0, 2) throw, and the catch
                    // reports that exception's message.
                    if (string.IsNullOrWhiteSpace(wbtsFilePath) || wbtsFilePath.Substring(0, 2) == "ER")
                    {
                        // An empty reply has no text of its own to show, so LdCommonOption.Error01
                        // is reported instead.
                        context.ReturnMesssage += @"已提货运单统计表生成失败!" + (string.IsNullOrWhiteSpace(wbtsFilePath) ? LdCommonOption.Error01 : wbtsFilePath) + ";";
                        wbtsFilePath = "";
                    }
                    else if (wbtsFilePath.Substring(0, 2) != "OK")
                    {
                        // In this report, any reply that starts with neither "ER" nor "OK" also
                        // counts as failure, and its raw text is shown.
                        context.ReturnMesssage += @"已提货运单统计表生成失败!" + wbtsFilePath + ";";
                        wbtsFilePath = "";
                    }
                    else
                    {
                        // Replace removes every "OK:" in the string, not only the prefix. For
                        // example, "OK:D:\x.pdf" becomes "D:\x.pdf".
                        wbtsFilePath = wbtsFilePath.Replace("OK:", "");
                        // If the file is missing, WbtsFile keeps its previous value, no message is
                        // added, and wbtsFilePath still holds the returned path.
                        if (File.Exists(wbtsFilePath))
                        {
                            // The whole file is read in one call. Convert.ToInt32 throws
                            // OverflowException for files above int.MaxValue bytes, and the catch
                            // reports it.
                            using (FileStream file = new FileStream(wbtsFilePath, FileMode.Open, FileAccess.Read))
                            using (BinaryReader artStrea = new BinaryReader(file))
                            WbtsFile = artStrea.ReadBytes(Convert.ToInt32(file.Length));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Clearing the path lets callers treat "" as "no report", whichever step
                    // failed.
                    context.ReturnMesssage += @"已提货运单统计表生成失败!" + ex.Message + ";";
                    wbtsFilePath = "";
                }
            }

            /// <summary>
            /// 运单空回单统计表
            /// </summary>
            public void BuildReceiptReport()
            {
                try
                {
                    // The name follows the same pattern as the waybill report but uses its own
                    // prefix, so the two files never collide.
                    string FileName = string.Concat(@"ReceiptTransportStatistics", context.loginID.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss"), ".pdf");
                    string FilePath = string.Format(@"{0}DownLoadFile\Report\{1}", AppDomain.CurrentDomain.BaseDirectory, FileName);
                    //获取报表的原地址
                    string address = ReportServerUrl() + @"report/rwservlet?server=rep_server&userid=REPORT_USER/REPORT_PASSWORD@REPORT_DB&desformat=pdf&destype=File&loginID="
                                       + EncodeReportArg(context.loginID) + @"&report=\\fileserver.example\\reports$\\报表\\系统管理\\运单空回单统计.rdl&registerID=" + EncodeReportArg(context.registerID)
                                       + "&clientNum=" + EncodeReportArg(context.receiptClientNum) + "&taskID=" + HttpUtility.UrlEncode(context.taskID) + "&startTime=" + EncodeReportArg(context.startTime)
                                       + "&endTime=" + EncodeReportArg(context.endTime) + "&pact=" + EncodeReportArg(context.pact) + "&purchaseID=" + EncodeReportArg(context.purchaseID)
                                       + "&distributionCompanyConditionS=" + EncodeReportArg(context.distributionCompanyConditionS) + "&tag=4";
                    // This query takes clientNum from context.receiptClientNum, adds registerID,
                    // purchaseID and distributionCompanyConditionS, and sends tag=4.
                    rwtsFilePath = context.service.GetMyReportPDF(address, FilePath, "60");
                    // Here only empty and "ER" results are failures. Any other reply is treated as
                    // a path once "OK:" is removed.
                    if (string.IsNullOrWhiteSpace(rwtsFilePath) || rwtsFilePath.Substring(0, 2) == "ER")
                    {
                        context.ReturnMesssage += @"空回单统计表生成失败!" + (string.IsNullOrWhiteSpace(rwtsFilePath) ? LdCommonOption.Error01 : rwtsFilePath) + ";";
                        rwtsFilePath = "";
                    }
                    else
                    {
                        // If the reply lacked "OK:", the text is used unchanged as a path and is
                        // only read if such a file exists.
                        rwtsFilePath = rwtsFilePath.Replace("OK:", "");
                        if (File.Exists(rwtsFilePath))
                        {
                            // The bytes go to RwtsFile. On a read error the catch clears
                            // rwtsFilePath, but RwtsFile keeps whatever it held before.
                            using (FileStream file = new FileStream(rwtsFilePath, FileMode.Open, FileAccess.Read))
                            using (BinaryReader artStrea = new BinaryReader(file))
                            RwtsFile = artStrea.ReadBytes(Convert.ToInt32(file.Length));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message carries only ex.Message, so the exception type and stack trace
                    // are not kept.
                    context.ReturnMesssage += @"空回单统计表生成失败!" + ex.Message + ";";
                    rwtsFilePath = "";
                }
            }

            /// <summary>
            /// 空回单统计（卸货地拆分）
            /// </summary>
            public void BuildReceiptSplitDayDeptReport()
            {
                try
                {
                    // The query matches the receipt report except for the report file and tag=6.
                    string FileName = string.Concat(@"ReceiptWaybillCountSplitDayDept", context.loginID.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss"), ".pdf");
                    string FilePath = string.Format(@"{0}DownLoadFile\Report\{1}", AppDomain.CurrentDomain.BaseDirectory, FileName);
                    //获取报表的原地址
                    string address = ReportServerUrl() + @"report/rwservlet?server=rep_server&userid=REPORT_USER/REPORT_PASSWORD@REPORT_DB&desformat=pdf&destype=File&loginID="
                                       + EncodeReportArg(context.loginID) + @"&report=\\fileserver.example\\reports$\\报表\\系统管理\\空回单统计_按天卸货点统计.rdl&registerID=" + EncodeReportArg(context.registerID)
                                       + "&clientNum=" + EncodeReportArg(context.receiptClientNum) + "&taskID=" + HttpUtility.UrlEncode(context.taskID) + "&startTime=" + EncodeReportArg(context.startTime)
                                       + "&endTime=" + EncodeReportArg(context.endTime) + "&pact=" + EncodeReportArg(context.pact) + "&purchaseID=" + EncodeReportArg(context.purchaseID)
                                       + "&distributionCompanyConditionS=" + EncodeReportArg(context.distributionCompanyConditionS) + "&tag=6";
                    // The status handling matches BuildReceiptReport: empty and "ER" are failures,
                    // and everything else is a path.
                    rwtssdFilePath = context.service.GetMyReportPDF(address, FilePath, "60");
                    if (string.IsNullOrWhiteSpace(rwtssdFilePath) || rwtssdFilePath.Substring(0, 2) == "ER")
                    {
                        context.ReturnMesssage += @"空回单统计表（卸货地拆分）生成失败!" + (string.IsNullOrWhiteSpace(rwtssdFilePath) ? LdCommonOption.Error01 : rwtssdFilePath) + ";";
                        rwtssdFilePath = "";
                    }
                    else
                    {
                        // The stripped reply stays in rwtssdFilePath, which callers see even when
                        // no bytes are loaded.
                        rwtssdFilePath = rwtssdFilePath.Replace("OK:", "");
                        // Existence is tested on the locally built FilePath, while the read below
                        // opens the path returned by the service.
                        if (File.Exists(FilePath))
                        {
                            // The bytes are stored in rwtssdFile, in the lower-case field of that
                            // name.
                            using (FileStream file = new FileStream(rwtssdFilePath, FileMode.Open, FileAccess.Read))
                            using (BinaryReader artStrea = new BinaryReader(file))
                            rwtssdFile = artStrea.ReadBytes(Convert.ToInt32(file.Length));
                        }
                    }
                }
                catch (Exception ex)
                {
                    context.ReturnMesssage += @"空回单统计表（卸货地拆分）生成失败!" + ex.Message + ";";
                    rwtssdFilePath = "";
                }
            }

            /// <summary>
            /// 高栏限运货车数量统计表
            /// </summary>
            public void BuildCarCountReport()
            {
                // When gzhCarCondition is blank, the else branch clears the path. When it is set
                // but context.levelCarNum is blank, nothing is changed and gzhCarFilePath keeps
                // its prior value.
                if (!string.IsNullOrWhiteSpace(gzhCarCondition))
                {
                    if (!string.IsNullOrWhiteSpace(context.levelCarNum))
                    {
                        try
                        {
                            // The remaining count is reported before the request, so it appears
                            // even if the report later fails.
                            context.ReturnMesssage += @"高栏限运剩余数量:" + context.left.ToString() + ";";
                            string FileName = string.Concat(@"CarCountDataFile", context.loginID.Trim(), DateTime.Now.ToString("yyyyMMddHHmmss"), ".pdf");
                            string FilePath = string.Format(@"{0}DownLoadFile\Report\{1}", AppDomain.CurrentDomain.BaseDirectory, FileName);
                            //获取报表的原地址
                            string address = ReportServerUrl() + @"report/rwservlet?server=rep_server&report=\\fileserver.example\\reports$\\报表\\系统管理\\已提运单统计表.rdl&userid=REPORT_USER/REPORT_PASSWORD@REPORT_DB&desformat=pdf&destype=File&loginID="
                                               + EncodeReportArg(context.loginID) + "&levelCarNum=" + EncodeReportArg(context.levelCarNum) + "&left=" + EncodeReportArg(context.left)
                                               + "&gZnum=" + EncodeReportArg(context.gZnum) + "&objec_status=Client";
                            // Unlike the other reports, the tag comes from context.WbtsType, and
                            // desname=CarCount is also sent.
                            address += "&TaskID=" + HttpUtility.UrlEncode(context.taskID) + "&startTime=" + EncodeReportArg(context.startTime)
                                       + "&endTime=" + EncodeReportArg(context.endTime) + "&tag=" + EncodeReportArg(context.WbtsType) + "&desname=CarCount";
                            gzhCarFilePath = context.service.GetMyReportPDF(address, FilePath, "60");
                            // The raw reply is always logged, including on success, before it is
                            // interpreted.
                            context.ReturnMesssage += @"高栏限运统计返回:" + gzhCarFilePath + ";";
                            // An empty reply gets a fixed message here rather than
                            // LdCommonOption.Error01.
                            if (string.IsNullOrWhiteSpace(gzhCarFilePath))
                            {
                                context.ReturnMesssage += @"高栏限运货车数量统计表生成失败!报表服务无返回;";
                                gzhCarFilePath = "";
                            }
                            else if (gzhCarFilePath.Substring(0, 2) == "ER")
                            {
                                // The "ER" text is appended unchanged, so the caller sees the
                                // server's own error.
                                context.ReturnMesssage += @"高栏限运货车数量统计表生成失败!" + gzhCarFilePath + ";";
                                gzhCarFilePath = "";
                            }
                            else
                            {
                                // FilePath is reused to hold the returned path. gzhCarFilePath
                                // keeps the unstripped reply unless the file is found.
                                FilePath = gzhCarFilePath.Replace("OK:", "");
                                if (File.Exists(FilePath))
                                {
                                    // Only after the file is confirmed does gzhCarFilePath become
                                    // the stripped path that callers use.
                                    gzhCarFilePath = FilePath;
                                    using (FileStream file = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                                    using (BinaryReader artStrea = new BinaryReader(file))
                                    GzhCarFile = artStrea.ReadBytes(Convert.ToInt32(file.Length));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch only covers work inside the levelCarNum branch, so the
                            // outer checks never reach it.
                            context.ReturnMesssage += @"高栏限运货车数量统计表生成失败!" + ex.Message + ";";
                            gzhCarFilePath = "";
                        }
                    }
                }
                else
                {
                    // A blank gzhCarCondition means the car-count report is not wanted, so the
                    // path is cleared without calling the server.
                    gzhCarFilePath = "";
                }
            }
        }
    }
}
