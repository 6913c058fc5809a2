/*
 * Builds a cash segment detail report for one date, given as yyyy-MM-dd. PopulateReport projects
 * each summary record from BaseObjectSpace.Reports, runs one BENDETR query per record for that
 * day, and writes one string-typed table row per returned detail row, combining summary and detail
 * fields. Rows whose cells are all empty are then removed, and the table becomes the report's
 * DataSource. The constructor must run first, because PopulateReport reads the date it stores in
 * FromDateID.
 */
using DevExpress.XtraReports.Parameters;
using SolvoRa.Model.Admin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;
using SolvoRa.Report;
using static PelriZa.Model;

namespace ZendaDor.Reports
{
	public partial class CashSegmentDetail : ReportBase
	{
		public CashSegmentDetail(string Date)
		{
			InitializeComponent();
			// ParseExact accepts only this exact pattern, so "2021-03-15" parses to midnight of
			// that day, while "15/03/2021" throws a FormatException.
			var date1 = DateTime.ParseExact(Date, "yyyy-MM-dd", null);
			FromDateID = new Parameter();
			FromDateID.Value = date1;
		}
		#region Overriding Methods
		/// <summary>
		/// Loading data to the fields of the report
		/// </summary>
		public override void LoadReportFields()
		{
			try
			{
                base.LoadReportFields();

				// Runs after the base loading, and sets the company name label from
				// CommonReportMaster.
				lblCompanyName.Text = CommonReportMaster.CompanyName;
			}
			catch (System.Exception)
			{
			}
		}
		/// <summary>
		/// Called for the population of data on the report fields
		/// </summary>
		public void PopulateReport()
		{
			List<CashSegmentCumulativeSC> objcashSegmentCumulativeSC;
			// Renders the stored date in the header, for example 2021-03-15 as 15-Mar-2021.
			lblFDate.Text = ((DateTime)FromDateID.Value).ToString("dd-MMM-yyyy");
			// Columns added without a type default to string, so numbers and dates are stored as
			// text, and a DBNull cell converts to an empty string.
			DataTable dt = new DataTable();
			dt.Columns.Add("CCOLEXPIRY");
			dt.Columns.Add("SCHEMES");
			dt.Columns.Add("CISINCODE");
			dt.Columns.Add("CNSESERIES");
			dt.Columns.Add("CNSESYMBOL");
			dt.Columns.Add("CRELATIONSHIPCODE");
			dt.Columns.Add("CSETTLEMENT");
			dt.Columns.Add("NBROKPLUSPROLOSS");
			dt.Columns.Add("NPMKTAVERAGE");
			dt.Columns.Add("NSMKTAVERAGE");
			dt.Columns.Add("NTODAYPROLOSS");
            dt.Columns.Add("NTOTALGST");
			dt.Columns.Add("NTOTALOTHERCHARGES");
			dt.Columns.Add("NTOTALSTAMP");
			dt.Columns.Add("NTOTALSTTDEL");
			dt.Columns.Add("NTOTALSTTJOB");
			dt.Columns.Add("SUBFAMILY");
			dt.Columns.Add("PQTY");
			dt.Columns.Add("SQTY");
			dt.Columns.Add("DtDate");
			dt.Columns.Add("SUBSCHEMES");
			dt.Columns.Add("CORDINALNUMBER");
			dt.Columns.Add("CTRADERCATEGORY");
			dt.Columns.Add("EXPIRY");
			// Projects only the summary fields; the other columns come from each detail row below.
			objcashSegmentCumulativeSC = BaseObjectSpace.Reports.Select(r =>
				new CashSegmentCumulativeSC
				{
					CISINCODE = r._CISINCODE,
					CNSESERIES = r._CNSESERIES,
					CNSESYMBOL = r._CNSESYMBOL,
					CRELATIONSHIPCODE = r._CRELATIONSHIPCODE,
					CSETTLEMENT = r._CSETTLEMENT,
					NBROKPLUSPROLOSS = r._NBROKPLUSPROLOSS,
					NPMKTAVERAGE = r._NPMKTAVERAGE,
					NSMKTAVERAGE = r._NSMKTAVERAGE,
					NTODAYPROLOSS = r._NTODAYPROLOSS,
                    NTOTALGST = r._NTOTALGST,
					NTOTALOTHERCHARGES = r._NTOTALOTHERCHARGES,
					NTOTALSTAMP = r._NTOTALSTAMP,
					NTOTALSTTDEL = r._NTOTALSTTDEL,
					NTOTALSTTJOB = r._NTOTALSTTJOB,
					SUBFAMILY = r._SFAMILY
				}).ToList();
			foreach (var csc in objcashSegmentCumulativeSC)
			{
				var fromDate = (DateTime)FromDateID.Value;
				string query =
					$"SELECT ICInstrType,ExpiryDate,ScripCode,Series,CPID,ID,IGRPNO,Name,Relationship,GCat,SumOfS,SumOfP,SettNo,PQTY,SQTY,AvgPRate,AvgSRate,Ttype,MKEtTag,OTag,SumOfSTT,SumOfSETCHG,SumOfNSCCHG,SumOfSEBICHG,SumOfSTAXS,SumOfSTAXP,SumOfSTAMPDUTY,STPLEDGESETDATE,SETTvXXXXXX,CTRADERCATEGORY FROM BENDETR WHERE xXXXXXXXXXX='1' "
					+ $"AND CPID='{csc.CISINCODE?.Replace("'", "''")}' "
					+ $"AND SETTvXXXXXX BETWEEN '{fromDate.ToString("yyyy-MM-dd 00:00:00.000")}' AND '{fromDate.ToString("yyyy-MM-dd 23:59:59.997")}' " + "AND CPID<> '' "
					+ $"AND ICInstrType = '{csc.CSETTLEMENT?.Replace("'", "''")}' " + $"AND Dtack BETWEEN '2020-04-01 00:00:00.000' AND '2020-12-31 23:59:59.997' ";
				DataTable dBendetr = Conduct(query);
				var dataTable = dBendetr;
				// Each detail row becomes one output row, so a summary record with no matching
				// detail adds nothing.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					DataRow dataRow1 = dt.NewRow();
					dataRow1["CCOLEXPIRY"] = dataRow["ICInstrType"];
					dataRow1["SCHEMES"] = dataRow["CPID"];
					dataRow1["CISINCODE"] = csc.CISINCODE;
					dataRow1["CNSESERIES"] = csc.CNSESERIES;
					dataRow1["CNSESYMBOL"] = csc.CNSESYMBOL;
					dataRow1["CRELATIONSHIPCODE"] = csc.CRELATIONSHIPCODE;
					dataRow1["CSETTLEMENT"] = csc.CSETTLEMENT;
					dataRow1["NBROKPLUSPROLOSS"] = csc.NBROKPLUSPROLOSS;
					dataRow1["NPMKTAVERAGE"] = csc.NPMKTAVERAGE;
					dataRow1["NSMKTAVERAGE"] = csc.NSMKTAVERAGE;
					dataRow1["NTODAYPROLOSS"] = csc.NTODAYPROLOSS;
                    dataRow1["NTOTALGST"] = csc.NTOTALGST;
					dataRow1["NTOTALOTHERCHARGES"] = csc.NTOTALOTHERCHARGES;
					dataRow1["NTOTALSTAMP"] = csc.NTOTALSTAMP;
					dataRow1["NTOTALSTTDEL"] = csc.NTOTALSTTDEL;
					dataRow1["NTOTALSTTJOB"] = csc.NTOTALSTTJOB;
					dataRow1["SUBFAMILY"] = csc.SUBFAMILY;
					dataRow1["PQTY"] = dataRow["PQTY"];
					dataRow1["SQTY"] = dataRow["SQTY"];
					dataRow1["DtDate"] = dataRow["SETTvXXXXXX"];
					dataRow1["SUBSCHEMES"] = dataRow["ID"];
					dataRow1["CORDINALNUMBER"] = dataRow["Name"];
					dataRow1["CTRADERCATEGORY"] = dataRow["CTRADERCATEGORY"];
					dataRow1["EXPIRY"] = dataRow["EXPIRYDATE"];
					dt.Rows.Add(dataRow1);
				}
			}
			// A row is deleted only if every one of its cells converts to an empty string. The
			// flag is reset after each row, so one filled row does not keep later rows.
			bool blank = true;
			for (var i = 0; i < dt.Rows.Count - 1; i++)
			{
				for (var j = 0; j < dt.Columns.Count; j++)
				{
					if (dt.Rows[i][j].ToString() != "")
					{
						blank = false;
						break;
					}
				}
				if (blank == true)
					dt.Rows[i].Delete();
				blank = true;
			}
			// Commits the table's pending row changes before it is bound as the report's data
			// source.
			dt.AcceptChanges();
			DataSource = dt;
		}
		#endregion
	}
}
