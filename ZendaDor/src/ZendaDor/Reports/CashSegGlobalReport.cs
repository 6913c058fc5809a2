/*
 * Lays out a DevExpress payment report just before it fetches its data. The DataSourceDemanded
 * handler reads a comma-separated custom parameter and several hidden parameters. From them it
 * sets label visibility and text, report parameter values, group fields, data bindings and
 * page-break rules on the group headers. The first part of the custom parameter picks one of four
 * layouts: 1013/1020, 1030/1040, PAY_TYPE_A, or every other value. For 1013 and 1020 it adds a
 * name column to the first table of dataSet1, filled from the second table, and binds only that
 * table; the other layouts bind the whole DataSet.
 */
namespace ZendaDor.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for CashSegGlobalReport
    /// </summary>
    public partial class CashSegGlobalReport : SolvoRa.Report.ReportBase
    {
        /// <summary>
        /// Runs when the report demands its data, so every layout change here is made before rows
        /// are bound. The method only adds to the group-field and data-binding collections, except
        /// for xrLabel14 and xrLabel9, whose expression bindings it clears first.
        /// </summary>
        private void CashSegGlobalReport_DataSourceDemanded(object sender, System.EventArgs e)
        {
            // bool.Equals(object) is true only for a boxed bool true, so a string value such as
            // "True" leaves both labels in their designed visibility.
            if (true.Equals(hdSetDate.Value))
            {
                xrLabel2.Visible = true;
                xrLabel25.Visible = true;
            }

            DataSet ds = new DataSet();

            // A logo is drawn only when ContentStream holds bytes; the image is stretched to fill
            // the picture box's bounds.
            if (ContentStream != null && ContentStream.Length > 0)
            {
                xrPictureBox1.Image = Image.FromStream(ContentStream);
                xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            }

            // ds now refers to the dataSet1 field itself, so the columns added and rows filled
            // below change dataSet1's tables directly.
            ds = dataSet1;

            // The value must split into at least four comma-separated parts, because index 3 is
            // read unconditionally just below. For example, "1000,A,B,1" gives [0]="1000",
            // [1]="A", [2]="B", [3]="1"; the field strGProType keeps part 0 for later checks.
            var CParameter = (CustomeParameter.Value).ToString().Split(',');

            strGProType = CParameter[0];
            // With benefit code 0115, part 1 goes to xrLabel12 and part 2 is not shown. Otherwise
            // part 1 goes to xrLabel20 and part 2 to xrLabel12; part 3 always goes to xrLabel8.
            if (strBenifits == "0115")
            {
                xrLabel26.Text = "XP";
                xrLabel12.Text = CParameter[1];
                xrLabel8.Text = CParameter[3];
            }
            else
            {
                xrLabel20.Text = CParameter[1];
                xrLabel12.Text = CParameter[2];
                xrLabel8.Text = CParameter[3];
            }

            // Only code 1000 shows xrLabel26 and xrLabel8. With benefit 0115 under any other code,
            // the "XP" text set above stays hidden.
            if (CParameter.GetValue(0).ToString() == "1000")
            {
                xrLabel26.Visible = true;
                xrLabel8.Visible = true;
            }
            else
            {
                xrLabel26.Visible = false;
                xrLabel8.Visible = false;
            }


            // A fourth part of "1" starts each GroupHeader1 group on a new page. The 1020 branch
            // and the non-1013/1020 branches below may replace this page-break setting.
            if (CParameter.Count() > 2)
            {
                if (CParameter.GetValue(3).ToString() == "1")
                {
                    this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                }
            }


            // Codes 1013 and 1020 share a layout: the listed labels and txtGroup are hidden, and
            // xrLabel34, xrLabel40 and xrLabel42 are shown.
            if (CParameter.GetValue(0).ToString() == "1013" || CParameter.GetValue(0).ToString() == "1020")
            {
                this.xrLabel6.Visible = this.xrLabel4.Visible = this.xrLabel48.Visible = this.xrLabel47.Visible = this.xrLabel46.Visible = this.xrLabel45.Visible = this.xrLabel41.Visible = this.xrLabel39.Visible = this.xrLabel38.Visible = this.xrLabel37.Visible = this.xrLabel36.Visible = this.xrLabel35.Visible = this.xrLabel33.Visible = this.xrLabel32.Visible = this.xrLabel31.Visible = this.xrLabel28.Visible = false;

                if (CParameter.GetValue(0).ToString() == "1020" || CParameter.GetValue(0).ToString() == "1013")
                {
                    // Also hides xrLabel30, xrLabel15, xrLabel10 and xrLabel1 for both codes.
                    this.xrLabel30.Visible = this.xrLabel15.Visible = this.xrLabel10.Visible = this.xrLabel1.Visible = false;
                }
                this.txtGroup.Visible = false;
                this.xrLabel34.Visible = this.xrLabel40.Visible = this.xrLabel42.Visible = true;
                if (CParameter.GetValue(0).ToString() == "1013")
                {
                    // Grouping on DedName relies on that column being added to Tables[0] further
                    // down, before DataSource is set at the end of this branch.
                    GroupField fieldgrp1 = new GroupField("DedName");
                    this.GroupHeader2.GroupFields.Add(fieldgrp1);
                    this.xrLabel5.Text = "รายละเอียด";
                    this.xrLabel3.Text = "คำอธิบายคำนวณ";
                    this.Parameters["SetDate"].Value = "รายการ";
                    // Builds a Thai date-range caption from hdFromDate and hdToDate. With
                    // "d/MM/yyyy", 5 March 2024 prints as "5/03/2024", but the separator and the
                    // year come from the current culture's date separator and calendar.
                    this.Parameters["SettlementDate"].Value = "ประจำวันที่ " + Convert.ToDateTime(hdFromDate.Value).ToString("d/MM/yyyy") + " ถึง " + Convert.ToDateTime(hdToDate.Value).ToString("d/MM/yyyy"); dataSet1 = ds;
                }
                else
                {
                    GroupField fieldgrp1 = new GroupField("PaidDate");
                    this.GroupHeader2.GroupFields.Add(fieldgrp1);
                    if (CParameter.GetValue(0).ToString() == "1020")
                    {
                        // For 1020, the column captions switch to document number and
                        // company/department, and the detail labels are rebound to those fields.
                        this.xrLabel24.Text = "Doc No.";
                        this.xrLabel22.Text = "Comp/Dept";

                        this.xrLabel5.Text = "รหัส";
                        this.xrLabel3.Text = "ชื่อ";
                        this.xrLabel5.Visible = true;
                        this.xrLabel3.Visible = true;
                        this.Parameters["EmpCode"].Value = "CompDept";
                        // Clearing first ensures that [CompDept] is the only expression binding on
                        // xrLabel14's Text, rather than sitting beside the designer's binding;
                        // xrLabel9 is handled the same way with [DocNo].
                        this.xrLabel14.ExpressionBindings.Clear();
                        this.xrLabel14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CompDept]") });
                        this.xrLabel9.ExpressionBindings.Clear();
                        this.xrLabel9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DocNo]") });

                        // Convert.ToBoolean turns a null value into false and throws
                        // FormatException on a string that is not a boolean. When it is true, the
                        // page break moves to after each GroupHeader1 band except the last one.
                        if (Convert.ToBoolean(hdPrintbyPayGroup.Value) == true)
                            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExceptLastEntry;
                        dataSet1 = ds;
                    }
                    else
                    {
                        this.xrLabel5.Text = "รหัส";
                        this.xrLabel3.Text = "ชื่อ";
                        this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PaidDate") }); DataSource = ds.Tables[0];
                    }
                }

                // strGProType holds part 0 of the custom parameter, so these tests match the
                // 1013/1020 branch entered above.
                if (strGProType == "1013" || strGProType == "1020")
                {
                    if (strGProType == "1013")
                    {
                        // Tables[0] must not already have a DedName column, or Columns.Add throws
                        // DuplicateNameException. ds must also hold a second table, which serves
                        // as the code-to-name lookup.
                        DataColumn col1 = ds.Tables[0].Columns.Add("DedName", typeof(string));
                        var employees = ds.Tables[0].AsEnumerable();
                        var deparmentNames = ds.Tables[1].AsEnumerable();
                        var joinedTable = from emp in employees
                                          join dep in deparmentNames on
                                              emp.Field<string>("DedTypeCode") equals
                                          dep.Field<string>("DedTypeCode")
                                          select new
                                          {
                                              pr1 = dep.Field<string>("DedName")
                                          };
                        for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Each row takes the name of the first Tables[1] row with the same
                            // DedTypeCode, or no name when there is no such row.
                            var dedRow = deparmentNames.FirstOrDefault(dep => dep.Field<string>("DedTypeCode") == ds.Tables[0].Rows[i].Field<string>("DedTypeCode"));
                            // Field<string> returns null for DBNull, and null == null is true in
                            // C#. So a row with no DedTypeCode takes the name of the first lookup
                            // row that also has no code. Each row scans Tables[1] from its start.
                            ds.Tables[0].Rows[i].SetField("DedName", dedRow == null ? null : dedRow.Field<string>("DedName"));
                        }

                        // Under 1013, xrLabel20 shows the deduction name that was just filled in.
                        this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DedName") });
                    }
                    else
                    {
                        // Same precondition as the DedName column: CompDept must not already exist
                        // in Tables[0], and the names come from Tables[1] keyed by CompDeptCode.
                        DataColumn col1 = ds.Tables[0].Columns.Add("CompDept", typeof(string));
                        var employees = ds.Tables[0].AsEnumerable();
                        var deparmentNames = ds.Tables[1].AsEnumerable();
                        var joinedTable = from emp in employees
                                          join dep in deparmentNames on
                                              emp.Field<string>("CompDeptCode") equals
                                          dep.Field<string>("CompDeptCode")
                                          select new
                                          {
                                              pr1 = dep.Field<string>("CompDeptName")
                                          };
                        for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Same rule as the deduction lookup: each row takes the name of the
                            // first Tables[1] row with the same CompDeptCode, or no name.
                            var deptRow = deparmentNames.FirstOrDefault(dep => dep.Field<string>("CompDeptCode") == ds.Tables[0].Rows[i].Field<string>("CompDeptCode"));
                            ds.Tables[0].Rows[i].SetField("CompDept", deptRow == null ? null : deptRow.Field<string>("CompDeptName"));
                        }

                        // Under 1020, xrLabel20 shows the paid date, while the company/department
                        // name reaches the detail row through xrLabel14's expression binding.
                        this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PaidDate") });
                    }
                }
                // This branch binds only the first table, so the Tables[1] lookup rows never print
                // as report data.
                DataSource = ds.Tables[0];
            }
            else
            {
                // Codes 1030 and 1040 share column headers and grouping; only the EmpCode caption
                // differs between them.
                if (CParameter.GetValue(0).ToString() == "1030" || CParameter.GetValue(0).ToString() == "1040")
                {
                    this.Parameters["HeaderCol1"].Value = "Comp/Dept";
                    this.Parameters["HeaderCol2"].Value = "Doc No.";
                    if (CParameter.GetValue(0).ToString() == "1040")
                    {
                        this.Parameters["EmpCode"].Value = "ประจำงวดเงินเดือน";
                    }
                    else
                    {
                        this.Parameters["EmpCode"].Value = "เบี้ยเลี้ยง";
                    }
                    this.Parameters["SetDate"].Value = "ประจำวันที่จ่ายงวดเงินเดือน ";
                    // A fourth part of "1" breaks before every GroupHeader1 band but the first, so
                    // the report does not open on a blank page; any other value removes the break
                    // set earlier.
                    if (CParameter.GetValue(3).ToString() == "1")
                    {
                        this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                    }
                    else
                    {
                        this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                    }
                    // txtGroup groups by PaidDate first and CompDept second, so each date's rows
                    // are split by company/department.
                    var fieldgrp = new GroupField("PaidDate");
                    this.txtGroup.GroupFields.Add(fieldgrp);
                    var fieldgrp2 = new GroupField("CompDept");
                    this.txtGroup.GroupFields.Add(fieldgrp2);
                    // xrLabel6 and xrLabel4 both show DedName in this layout.
                    this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DedName") });
                    this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DedName") });
                    this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PaidDate") });
                    this.xrLabel3.Text = "จ่าย";
                    this.xrLabel5.Text = "ครั้ง";
                }
                else
                {
                    // PAY_TYPE_A groups GroupHeader2 by DedName and shows the paid date and
                    // company/department in xrLabel6 and xrLabel4.
                    if (CParameter.GetValue(0).ToString() == "PAY_TYPE_A")
                    {
                        this.Parameters["HeaderCol1"].Value = "จ่าย";
                        this.Parameters["HeaderCol2"].Value = "ครั้ง";
                        this.Parameters["EmpCode"].Value = "รายการเคลื่อนไหวเบี้ยเลี้ยง";
                        this.Parameters["SetDate"].Value = "ประจำวันที่จ่ายเบี้ยเลี้ยง";
                        var fieldgrp = new GroupField("DedName");
                        this.GroupHeader2.GroupFields.Add(fieldgrp);
                        this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PaidDate") });
                        this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CompDept") });
                        this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DedName") });
                        this.xrLabel3.Text = "Description";
                        this.xrLabel3.WordWrap = false;
                        // Each label's font is assigned twice, and the later Bold assignment wins,
                        // so both headers print in bold Tahoma 9 pt without wrapping.
                        this.xrLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.xrLabel5.Text = "Code";
                        this.xrLabel5.WordWrap = false;
                        this.xrLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.xrLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.xrLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    }
                    else
                    {
                        // Every code not handled above ends up here, including 1000 and 1028;
                        // PAY_TYPE_B additionally hides four summary labels.
                        if (CParameter.GetValue(0).ToString() == "PAY_TYPE_B")
                        {
                            this.xrLabel30.Visible = this.xrLabel15.Visible = this.xrLabel10.Visible = this.xrLabel1.Visible = false;
                        }
                        this.Parameters["HeaderCol1"].Value = "จ่าย";
                        this.Parameters["HeaderCol2"].Value = "ครั้ง";
                        this.Parameters["EmpCode"].Value = CParameter.GetValue(0).ToString() == "1028" ? "รายการเคลื่อนไหวเงินเดือน" : "รายการเคลื่อนไหวเบี้ยเลี้ยง";
                        // The conditional operator binds more loosely than +, so benefit 0115
                        // yields just "Period". Every other code gets the Thai caption, with "ณ"
                        // appended only for 1028.
                        this.Parameters["SetDate"].Value = strBenifits == "0115" ? "Period" : "ประจำงวดเงินเดือน " + (CParameter.GetValue(0).ToString() == "1028" ? "ณ" : "");
                        if (CParameter.GetValue(3).ToString() == "1")
                        {
                            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                        }
                        else
                        {
                            this.GroupHeader1.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                        }
                        // Benefit 0115 groups by GroupName and binds xrLabel20 to it; other codes
                        // bind xrLabel20 to DedName a few lines below.
                        if (strBenifits == "0115")
                        {
                            var fieldgrp = new GroupField("GroupName");
                            this.txtGroup.GroupFields.Add(fieldgrp);
                            this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "GroupName") });
                            this.xrLabel3.Text = "0115";
                            this.xrLabel5.Text = "Comp/Dept";
                        }
                        else
                        {
                            var fieldgrp = new GroupField("DedName");
                            this.txtGroup.GroupFields.Add(fieldgrp);
                            this.xrLabel3.Text = "Comp/Dept";
                            this.xrLabel5.Text = "Doc No.";
                        }
                        // xrLabel6 and xrLabel4 are bound here for every code in this branch,
                        // whatever the benefit code.
                        this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "PaidDate") });
                        this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "CompDept") });
                        if (strBenifits != "0115")
                            this.xrLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DedName") });
                        // Code 1000 shows the ExtraText parameter in xrLabelInfo. Convert.ToString
                        // maps a null parameter value to an empty string.
                        if (strGProType == "1000")
                        {
                            this.xrLabelInfo.Text = Convert.ToString(this.Parameters["ExtraText"].Value);
                            this.xrLabelInfo.Visible = true;
                        }
                    }
                }
                // Unlike the 1013/1020 branch, the whole DataSet is bound here rather than only
                // its first table.
                DataSource = ds;
            }
        }
    }
}
