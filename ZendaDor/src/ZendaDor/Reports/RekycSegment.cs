#pragma warning disable
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using System.IO;
namespace ZendaDor.Reports
{
    public partial class RekycSegment : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Runs once before the report prints. It fills the heading, the header fields, the print
        /// dates and the section rows from headerData, valueData and segmentData, all read against
        /// reportType. Any exception raised here is rethrown as a new Exception that carries the
        /// message, the stack trace and the inner exception.
        /// </summary>
        private void RekycSegment_BeforePrint(object sender, EventArgs e)
        {
            // Every section band is hidden first, so a band shows only when a row in segmentData
            // matches reportType below. A band whose row is missing stays hidden rather than
            // keeping a state left over from a previous print.
            segment6Row1Band.Visible = false;
            segment5Row1Band.Visible = false;
            segment3Row2Band.Visible = false;
            segment3Row1Band.Visible = false;
            segment4Row2Band.Visible = false;
            segment4Row3Band.Visible = false;
            segment4Row4Band.Visible = false;
            segment2Row2Band.Visible = false;
            segment1Row2Band.Visible = false;
            segment1Row1Band.Visible = false;
            segment4Row1Band.Visible = false;
            segment3Row3Band.Visible = false;
            segment6Row2Band.Visible = false;
            segment2Row1Band.Visible = false;
            segment5Row2Band.Visible = false;
            try
            {
                // This comparison is repeated unchanged further down. Both places have to change
                // together, or the borders and the overwritten values will apply to different
                // report types.
                if (reportType == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                {
                    headingLabel.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107392);
                    // Each heading text comes with its own label size, so a new heading text may
                    // need a matching size.
                    headingLabel.SizeF = new System.Drawing.SizeF(198.96F, 19.92F);
                    // For this report type the value cells get only top and bottom borders, and
                    // the caption cells below also get a left border.
                    segment6Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment6Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment5Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment5Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment4Row4Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment4Row3Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment4Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment4Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment3Row3Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment3Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment3Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment2Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment2Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment1Row2Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    segment1Row1Value.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    valueFooterLabel.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel9.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel12.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel13.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel14.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel15.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                    captionLabel16.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
                }
                else
                {
                    headingLabel.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107463);
                    headingLabel.SizeF = new System.Drawing.SizeF(133.3333F, 19.91666F);
                }
                // Index 0 of the split is never read. At least four parts are needed, or
                // headerParts[3] throws IndexOutOfRangeException, and the catch below rethrows it.
                string[] headerParts = headerData.Split(new string[] { A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(2747) }, StringSplitOptions.None);
                headerField1Label.Text = headerParts[1];
                headerField2Label.Text = headerParts[2];
                headerField3Label.Text = headerParts[3];
                // Both print-date labels share one DateTime.Now reading, so the two dates can
                // never differ.
                printDateLabel1.Text = printDateLabel2.Text = System.DateTime.Now.ToString(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(854));
                // The indexes read from values are 5, 11 and 13. Fewer than 14 '~'-separated parts
                // throws as soon as a matching row reads a missing index. For example, with 12
                // parts values[11] works but values[13] throws.
                string[] values = valueData.Split('~');
                // segmentData is a '#'-separated list of segments. Split always returns at least
                // one element, so this Length check is always true.
                string[] segments = segmentData.Split('#');
                if (segments.Length > 0)
                {
                    for (int segmentIndex = 0; segmentIndex <= segments.Length - 1; segmentIndex++)
                    {
                        // Within a segment, part 0 of the '~' split is the segment name and every
                        // later part is a row. A segment with no '~' has only a name, so the row
                        // loop does not run.
                        string[] rows = segments[segmentIndex].Split('~');
                        if (rows.Length > 0)
                        {
                            string segmentName = rows[0];
                            for (int rowIndex = 1; rowIndex <= rows.Length - 1; rowIndex++)
                            {
                                // Each row is a '|'-separated pair: a row key, then the report
                                // type it belongs to. A row with no '|' makes row[1] throw, and
                                // the row.Length check does not prevent this.
                                string[] row = rows[rowIndex].Split('|');
                                if (row.Length > 0)
                                {
                                    // Segment names are compared exactly and case-sensitively.
                                    // Only the first matching branch runs for each name.
                                    if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107510))
                                    {
                                        // A band is shown only when its row key matches and the
                                        // row's report type equals reportType. This check and the
                                        // next one use the same keys as the last segment's checks,
                                        // so the two segments are told apart only by segmentName.
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(26) && row[1] == reportType)
                                        {
                                            segment1Row1Band.Visible = true;
                                            // Both rows of this segment show the same value,
                                            // values[5]. Segment 4 and the last segment also use
                                            // index 5, segments 2 and 3 use 11, and segment 5 uses
                                            // 13.
                                            segment1Row1Value.Text = values[5];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107523) && row[1] == reportType)
                                        {
                                            segment1Row2Band.Visible = true;
                                            segment1Row2Value.Text = values[5];
                                        }
                                    }
                                    else if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(5757))
                                    {
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107530) && row[1] == reportType)
                                        {
                                            segment2Row1Band.Visible = true;
                                            segment2Row1Value.Text = values[11];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107539) && row[1] == reportType)
                                        {
                                            segment2Row2Band.Visible = true;
                                            segment2Row2Value.Text = values[11];
                                        }
                                    }
                                    else if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(31344))
                                    {
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107548) && row[1] == reportType)
                                        {
                                            // In debug builds, when this row matches, the segment
                                            // name is appended to a file under the application base
                                            // directory before the band is shown. An I/O failure
                                            // here is ignored and does not stop the fill.
#if DEBUG
                                            try
                                            {
                                                System.IO.File.AppendAllText(System.AppDomain.CurrentDomain.BaseDirectory + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10730), A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107557) + segmentName + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107578));
                                            }
                                            catch (System.IO.IOException) { }
                                            catch (UnauthorizedAccessException) { }
#endif
                                            segment3Row1Band.Visible = true;
                                            segment3Row1Value.Text = values[11];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107603) && row[1] == reportType)
                                        {
                                            segment3Row2Band.Visible = true;
                                            segment3Row2Value.Text = values[11];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107612) && row[1] == reportType)
                                        {
                                            segment3Row3Band.Visible = true;
                                            segment3Row3Value.Text = values[11];
                                        }
                                    }
                                    else if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107621))
                                    {
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107640) && row[1] == reportType)
                                        {
                                            segment4Row1Band.Visible = true;
                                            segment4Row1Value.Text = values[5];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107647) && row[1] == reportType)
                                        {
                                            segment4Row2Band.Visible = true;
                                            segment4Row2Value.Text = values[5];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107654) && row[1] == reportType)
                                        {
                                            segment4Row3Band.Visible = true;
                                            segment4Row3Value.Text = values[5];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107661) && row[1] == reportType)
                                        {
                                            segment4Row4Band.Visible = true;
                                            segment4Row4Value.Text = values[5];
                                        }
                                    }
                                    else if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107670))
                                    {
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107693) && row[1] == reportType)
                                        {
                                            segment5Row1Band.Visible = true;
                                            segment5Row1Value.Text = values[13];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107702) && row[1] == reportType)
                                        {
                                            segment5Row2Band.Visible = true;
                                            segment5Row2Value.Text = values[13];
                                        }
                                    }
                                    else if (segmentName == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107711))
                                    {
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(26) && row[1] == reportType)
                                        {
                                            segment6Row1Band.Visible = true;
                                            segment6Row1Value.Text = values[5];
                                        }
                                        if (row[0] == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(107523) && row[1] == reportType)
                                        {
                                            segment6Row2Band.Visible = true;
                                            segment6Row2Value.Text = values[5];
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This runs after the loop, so for this report type these fixed texts
                    // overwrite every value the loop filled in. Band visibility still follows the
                    // matched rows. valueFooterLabel gets its text only here.
                    if (reportType == A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(1291))
                    {
                        segment6Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment6Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment5Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment5Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment4Row4Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment4Row3Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment4Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment4Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment3Row3Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment3Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment3Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment2Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment2Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment1Row2Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        segment1Row1Value.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                        valueFooterLabel.Text = A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(472);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching and rethrowing as a plain Exception drops the original exception type.
                // The inner exception is joined into the message text instead of being passed as
                // InnerException.
                throw new Exception(A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10882) + ex.Message + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) + ex.StackTrace + A.c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(10641) + ex.InnerException);
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was
            // created. The base class is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
