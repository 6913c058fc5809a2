/*
 * Lays out a cash segment report with DevExpress just before its data source is needed: it fills
 * the heading labels, shows an optional logo and splits a comma-separated custom parameter. The
 * first part of that parameter is stored in reportType and picks one of several layouts. The
 * fourth part, when present, controls page breaks on the cash group band. One layout group hides
 * the per-item labels, adds a derived column to table 0 of the shared reportDataSet by joining it
 * with table 1, and binds the report to that table. The other layouts set caption and title
 * parameters, group fields and label bindings, then bind the report to a list built from table 0.
 */
using A;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using TelteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
   public partial class CashSegCumReport : ReportBase
   {
      /// <summary>
      /// Runs once per data request with the standard event signature. Everything below mutates
      /// controls, bands and parameters in place, so the results depend on the designer state the
      /// report starts with.
      /// </summary>
      private void CashSegCumReport_DataSourceDemanded(object sender, EventArgs e)
      {
         // Convert.ToString turns a null parameter value into an empty string, so the headings
         // never receive null.
         lblHeading1.Text = Convert.ToString(paramHeading1.Value);
         lblHeading2.Text = Convert.ToString(paramHeading2.Value);

         // The header bands are only switched on here and never switched off, so they keep their
         // designer visibility in any other view mode.
         if (viewMode == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46357))
         {
            reportHeaderBand.Visible = true;//reportheader
            pageHeaderBand.Visible = true;//page header
         }
         DataSet Dset = new DataSet();
         // The logo is decoded only when a stream exists and has bytes. Otherwise picLogo keeps
         // whatever image it already had.
         if (logoStream != null && logoStream.Length > 0)
         {
            picLogo.Image = Image.FromStream(logoStream);
         }

         // A null lcFileName value or CustomeParameter value throws NullReferenceException here,
         // before any layout work is done.
         var cashcode = (lcFileName.Value).ToString();
         var customParameter = (CustomeParameter.Value).ToString();
         // Split always yields at least one element, so arr[0] exists even for an empty string.
         // Index 3 is read only after a length check. For example, "X,a,b,Y" gives four parts, and
         // Y is the page-break flag.
         var arr = customParameter.Split(',');
         // reportType keeps the layout selector so later checks can compare it without going back
         // to arr.
         reportType = arr[0];
         Dset = reportDataSet;
         // The list is built from table 0 before any column is added below. It is used as the data
         // source only in the final else branch.
         List<CashSegmentCumulativeSC> lst = FillCashSegment(Dset.Tables[0]);
         // The second heading and its caption appear for exactly two layout values and are hidden
         // for every other value.
         if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(5778) || arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46378))
         {
            lblHeading2Caption.Visible = true;
            lblHeading2.Visible = true;
         }
         else
         {
            lblHeading2Caption.Visible = false;
            lblHeading2.Visible = false;
         }

         if (arr.Count() > 3)
         {
            if (arr.GetValue(3).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(9085))
            {
               cashGroupBand.PageBreak = PageBreak.BeforeBand;
            }
         }
         // These two layouts drop the per-item columns (brand, free issue, names, codes), so their
         // rows show only group-level data from table 0.
         if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46403) || arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46424))
         {
            lblCashCode.Visible = false;//cashcode
            groupHeader1.Visible = false;//group header
            lblBrandCategory.Visible = false;//cu/scbc/brand category
            lblBrandCaption.Visible = false;// brand
            lblBrand.Visible = false;//brand
            lblCuScBrand.Visible = false;//cu/sc/brand
            lblBrandTotalBy.Visible = false;//brand total by
            lblBrandTotalQty.Visible = false;//brand total qty
            lblFreeIssued.Visible = false;//free.issued
            lblFreeIssuedTo.Visible = false;//free.issued.to
            lblDmName.Visible = false;//dm.name
            lblOther.Visible = false;
            lblCts1.Visible = false;//cts-1 
            lblWoNo.Visible = false;//wo-no
            lblWoName.Visible = false;//wo-name
            if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46424) || arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46403))
            {
               lblCashPaymentCaption.Visible = false;//cash payment
               lblCashCollectionCaption.Visible = false;//cash collection
               lblCashCollectionAmount.Visible = false;//cash collection amt
               lblCashPaymentAmount.Visible = false;//cash payment amt
            }

            // The first of the two table layouts groups on one field in groupHeader2, relabels
            // both total captions, and writes the report title and a date-range subtitle into
            // named parameters.
            if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46403))
            {
               // GroupFields.Add appends, so running this handler again on the same report
               // instance adds a second identical group level.
               GroupField GFType = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219));//cdm cash
               groupHeader2.GroupFields.Add(GFType);

               lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46447);
               lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46472);

               //report title
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6339)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46497);
               // The subtitle joins a prefix text, the from date, a separator text and the to
               // date, and both dates use the same format string. Convert.ToDateTime turns a null
               // parameter into DateTime.MinValue rather than throwing.
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46558)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46583) + Convert.ToDateTime(hdFromDate.Value).ToString(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(854)) + c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46620) + Convert.ToDateTime(hdToDate.Value).ToString(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(854));

               reportDataSet = Dset;

            }
            else
            {
               GroupField GFType = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273));//cash group
               groupHeader2.GroupFields.Add(GFType);

               // In this layout the cash group band repeats at the top of every page it spans and
               // forces a page break after itself, which overrides any BeforeBand set earlier.
               if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46424))
               {
                  lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46635);//cash payment
                  lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46658);//cash collection
                  lblCustomerTotalCaption.Visible = true;
                  lblCashTotalCaption.Visible = true;
                  // RepeatEveryPage and AfterBand together give each cash group its own run of
                  // pages, with the band reprinted on each one.
                  cashGroupBand.RepeatEveryPage = true;
                  cashGroupBand.PageBreak = PageBreak.AfterBand;
                  reportDataSet = Dset;
               }
               else
               {
                  lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46635);//cash payment
                  lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46658);//cash collection

                  // The source argument is null, so the label binds to a member of the report's
                  // own DataSource, which is assigned table 0 on the next line.
                  lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                  {
                    new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273))
                   });
                  DataSource = Dset.Tables[0];

               }
            }

            // Both table layouts add one string column to table 0 and fill it from a join with
            // table 1. The column and the join key differ between the two layouts.
            if (reportType == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46424) || reportType == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46403))
            {
               if (reportType == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46424))
               {
                  // Columns.Add throws DuplicateNameException if table 0 already has this column,
                  // so this step can run only once for a given data set.
                  DataColumn dc = Dset.Tables[0].Columns.Add(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46294), typeof(string));
                  EnumerableRowCollection<DataRow> dt1 = Dset.Tables[0].AsEnumerable();
                  EnumerableRowCollection<DataRow> dt2 = Dset.Tables[1].AsEnumerable();

                  // Join yields results in table 0 row order and emits one result per matching
                  // pair. The value taken is CashSegment from the table 0 side, so each filled
                  // value equals the row's own key only when rows and results line up one to one.
                  var result = dt1.Join(dt2, r => r.Field<string>("CashSegment"),
                      r1 => r1.Field<string>("CashSegment"),
                      (r, r1) => new { pr1 = r.Field<string>("CashSegment") }).ToList();

                  // Row i takes join result i. For example, if table 0 has segments A and B and
                  // table 1 has A twice and B once, the results are A, A, B, and row 1 receives A.
                  // If there are fewer results than rows, ElementAt throws
                  // ArgumentOutOfRangeException.
                  for (int i = 0; i < Dset.Tables[0].Rows.Count; i++)
                  {
                     Dset.Tables[0].Rows[i].SetField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46294), result.ElementAt(i).pr1);
                  }

                  lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                  {
                    new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                 c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273))
                  });

               }
               else
               {
                  // This mirrors the branch above with a different added column. The join key is
                  // customerId, and the copied value is customercode from the table 0 row.
                  DataColumn dc = Dset.Tables[0].Columns.Add(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46681), typeof(string));
                  EnumerableRowCollection<DataRow> dt1 = Dset.Tables[0].AsEnumerable();
                  EnumerableRowCollection<DataRow> dt2 = Dset.Tables[1].AsEnumerable();

                  // Field<string> throws InvalidCastException if customerId or customercode is not
                  // stored as a string in either table.
                  var result = dt1.Join(dt2, r => r.Field<string>("customerId"),
                      r1 => r1.Field<string>("customerId"),
                      (r, r1) => new { pr1 = r.Field<string>("customercode") }).ToList();

                  // The same positional pairing applies here: each table 0 row needs exactly one
                  // matching customerId in table 1 for row i to receive its own code.
                  for (int i = 0; i < Dset.Tables[0].Rows.Count; i++)
                  {
                     Dset.Tables[0].Rows[i].SetField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46681), result.ElementAt(i).pr1);
                  }

                  // The group label binds to a different member here than in the cash segment
                  // branch, so it shows the field this layout groups on.
                  lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
                  {
                    new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                 c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219))
                  });

               }
            }

            DataSource = Dset.Tables[0];

         }
         else
         {
            // Two related layouts share this setup: caption parameters, a title, a two-level
            // grouping in groupHeader1, and three label bindings.
            if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(9736) || arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46704))
            {
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46723)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46736);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46759)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46772);
               // The two layouts differ only in the value written to this one parameter.
               if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46704)) Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46795)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46816);
               else Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46795)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46823);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6339)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46830);
               // This branch reads index 3 only when present. A parameter string with fewer
               // than four comma-separated parts gives no page break.
               if (arr.Length > 3 && arr.GetValue(3).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(9085)) cashGroupBand.PageBreak = PageBreak.AfterBand;
               else cashGroupBand.PageBreak = PageBreak.None;
               // The order of Add sets the nesting: the first field is the outer grouping key and
               // the second is grouped within it.
               GroupField GFType = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273));//cash group
               GroupField GFType1 = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46294));//customerCode group
               groupHeader1.GroupFields.Add(GFType);
               groupHeader1.GroupFields.Add(GFType1);
               // Each AddRange adds to the label's existing bindings. The wo labels are reused
               // here to show group fields instead of their designer content.
               lblWoName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219))
               });
               lblWoNo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46681))
               });
               lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273))
               });
               // The total captions are set directly on the labels, while the parameters above
               // carry texts that other report elements read.
               lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(33081);//cash total
               lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(336);//customer total
            }
            else if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46881))
            {
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46723)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(33081);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46759)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(336);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46795)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46906);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6339)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46913);
               // The two wo labels swap the fields they show compared with the two-level branch,
               // and the group label shows the grouping field.
               GroupField GFType = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219));//cash group
               groupHeader2.GroupFields.Add(GFType);
               lblWoName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273))
               });
               lblWoNo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46294))
               });
               lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219))
               });
               lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46980);
               // Word wrap is turned off so each longer caption text stays on one line inside its
               // label.
               lblCashTotalCaption.WordWrap = false;

               lblCashTotalCaption.Font = new Font(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(20870), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
               lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(47005);
               lblCustomerTotalCaption.WordWrap = false;
               lblCustomerTotalCaption.Font = new Font(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(20870), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
               lblCustomerTotalCaption.Font = new Font(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(20870), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
               lblCashTotalCaption.Font = new Font(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(20870), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {

               // One layout in this fallback group also hides the cash payment and collection
               // captions and amounts. The rest of the setup is shared by every value that reaches
               // this branch.
               if (arr.GetValue(0).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(47030))
               {
                  lblCashPaymentCaption.Visible = false;//cash payment
                  lblCashCollectionCaption.Visible = false;//cash collection
                  lblCashCollectionAmount.Visible = false;//cash collection amt
                  lblCashPaymentAmount.Visible = false;//cash payment amt
               }
               // These caption parameters and the title follow the same pattern as the two-level
               // branch but with this layout's own texts.
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46723)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(33081);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46759)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(336);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46795)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46906);
               Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6339)].Value = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(47053);
               // Same index 3 rule as the other branch: fewer than four parts gives no page break.
               if (arr.Length > 3 && arr.GetValue(3).ToString() == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(9085)) cashGroupBand.PageBreak = PageBreak.AfterBand;
               else cashGroupBand.PageBreak = PageBreak.None;

               // Unlike the two-level branch, this one adds a single group field to groupHeader1.
               GroupField GFType = new GroupField(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219));//cash group
               groupHeader1.GroupFields.Add(GFType);
               lblWoName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46273))
               });
               lblWoNo.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46294))
               });
               lblGroupValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[]
               {
                  new DevExpress.XtraReports.UI.XRBinding(c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(32637), null,
                    c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46219))
               });
               lblCashTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46736);
               lblCustomerTotalCaption.Text = c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46772);
               if (reportType == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(5778) || reportType == c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(46378))
               {
                  lblParameterInfo.Text = Convert.ToString(Parameters[c7ecb376f0c602d9099ecd3f1127df88a.cae8bd89309511245f9464f2df6c3ac41(6032)].Value);
                  lblParameterInfo.Visible = true;
               }
            }
            this.DataSource = lst;
         }
      }
   }
}
