/*
 * Fills a DevExpress account closure request form with one client's details when the report asks
 * for its data. The constructor stores the client codes, BO ids, logo stream, eKYC reference, a
 * client table and DP name settings, then subscribes ReportAfterCreated to DataSourceDemanded.
 * That handler runs once: it reads the first table row, writes the values into several labels,
 * loads the logo and splits the comma-separated DpDetailsParameter into DP name and address. It
 * then ticks checkboxes and builds the client code text according to which of the lead code and
 * NSDL or CDSL ids are non-blank.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Lookups;
using Newtonsoft.Json;


namespace ZendaDor.Reports
{
	public partial class AccountClosureRequest : SolvoRa.Report.ReportBase
	{
		private DetailBand Detail;
		private TopMarginBand TopMargin;
		private BottomMarginBand BottomMargin;
		private Parameter parameter1;
		private Parameter parameter2;
		private Parameter DpDetailsParameter;
		private GroupHeaderBand GroupHeader1;
		private PageFooterBand PageFooter;
		internal XRPictureBox LogoPictureBox;
		private XRControlStyle xrControlStyle1;
		private XRControlStyle xrControlStyle2;
		private XRControlStyle xrControlStyle3;
		private XRControlStyle xrControlStyle4;
		private XRControlStyle xrControlStyle5;
		private XRControlStyle xrControlStyle6;
		private XRControlStyle xrControlStyle7;
		private XRControlStyle xrControlStyle8;
		private XRControlStyle xrControlStyle9;
		private XRControlStyle xrControlStyle10;
		private XRLabel xrLabel1;
		private XRLabel ExchangeCodeLabel;
		private XRLabel DpAddressLabel;
		private XRLabel DpNameLabel;
		private XRCheckBox xrCheckBox1;
		private XRCheckBox xrCheckBox2;
		private XRCheckBox xrCheckBox3;
		private XRCheckBox xrCheckBox4;
		private XRLabel xrLabel2;
		private XRCheckBox DematAccountCheckBox;
		private XRCheckBox AutoClientCodeCheckBox;
		private XRCheckBox NoDematAccountCheckBox;
		private XRLabel xrLabel3;
		private XRLabel xrLabel4;
		private XRLabel xrLabel5;
		private XRLabel xrLabel6;
		private XRCheckBox xrCheckBox5;
		private XRCheckBox xrCheckBox6;
		private XRLabel xrLabel7;
		private XRLabel xrLabel8;
		private XRLabel xrLabel9;
		private XRLabel ClientCodeDetailsLabel;
		private XRLabel HeaderDateLabel;
		private XRLabel UniqueClientCodeLabel;
		private XRLabel xrLabel10;
		private XRLabel xrLabel11;
		private XRLabel xrLabel12;
		public XRLabel xrLabel27;
		public XRLabel xrLabel26;
		public XRLabel xrLabel25;
		public XRLabel xrLabel24;
		public XRLabel xrLabel22;
		public XRLabel xrLabel23;
		public XRLabel xrLabel20;
		public XRLabel xrLabel21;
		public XRLabel xrLabel75;
		public XRLabel txtClientname;
		private XRCheckBox xrCheckBox7;
		private XRCheckBox xrCheckBox8;
		private XRLabel xrLabel13;
		private XRLabel xrLabel14;
		private XRCheckBox xrCheckBox9;
		private XRCheckBox xrCheckBox10;
		private XRCheckBox xrCheckBox11;
		private XRCheckBox xrCheckBox12;
		private XRCheckBox xrCheckBox13;
		private XRLabel xrLabel15;
		private XRLabel xrLabel16;
		private XRCheckBox xrCheckBox14;
		private XRLabel ClientIdLabel;
		private XRLabel DematAccountLabel;
		private XRLabel xrLabel17;
		public XRLabel xrLabel35;
		private XRCheckBox xrCheckBox15;
		private XRCheckBox xrCheckBox16;
		private XRCheckBox xrCheckBox17;
		private XRCheckBox xrCheckBox18;
		private XRCheckBox xrCheckBox19;
		private XRCheckBox xrCheckBox20;
		public XRLabel xrLabel38;
		public XRLabel xrLabel39;
		private XRLabel xrLabel18;
		private XRLabel xrLabel19;
		public XRLabel xrLabel47;
		public XRLabel xrLabel48;
		public XRLabel xrLabel49;
		public XRLabel xrLabel44;
		public XRLabel xrLabel45;
		public XRLabel xrLabel46;
		public XRLabel xrLabel43;
		public XRLabel xrLabel42;
		public XRLabel xrLabel41;
		public XRLabel xrLabel40;
		private XRLabel xrLabel28;
		private XRLabel xrLabel29;
		private XRLabel xrLabel30;
		private XRLabel xrLabel31;
		private XRLabel xrLabel32;
		private XRLabel xrLabel33;
		private XRLabel xrLabel34;
		private XRLabel xrLabel36;
		private XRLabel xrLabel37;
		private XRLabel xrLabel50;
		public XRLabel xrLabel64;
		public XRLabel xrLabel65;
		public XRLabel xrLabel62;
		public XRLabel xrLabel63;
		private XRLabel xrLabel51;
		private XRLabel DateOfBirthLabel;
		private XRLabel DateLabel;
		private XRLabel txtEkycrefno;
		private XRLabel xrLabel52;
		public XRLabel xrLabel70;
		public XRLabel xrLabel71;
		public XRLabel xrLabel72;
		public XRLabel xrLabel73;
		public XRLabel xrLabel74;
		public XRLabel xrLabel76;
		private XRLabel xrLabel53;
		public XRLabel xrLabel79;
		public XRLabel xrLabel80;
		public XRLabel xrLabel77;
		public XRLabel xrLabel78;

		/// <summary>
		/// Captured by the constructor or read from the client table, and only read inside
		/// ReportAfterCreated; the empty defaults make labels show blanks rather than null.
		/// </summary>
		string sLdCode = "";
		string sCdslBOid = "";
		string sNsdlBOid = "";
		string sPermanentAddress = "";
		string sConatctdetail = "";
		string sName = "";
		string sPanno = "";
		string sFather = "";
		string sMother = "";
		string sDob = "";
		string sEkycrefno = "";
		/// <summary>
		/// Supplied by the caller and never disposed here; it is read only when DpDetailsParameter
		/// is also non-blank.
		/// </summary>
		MemoryStream ms_logo = null;
		string _b4ToReplace = string.Empty;
		/// <summary>
		/// The constructor replaces this with the caller's table, which must hold at least one row
		/// containing every column read in ReportAfterCreated.
		/// </summary>
		DataTable dtleadpendinginfo = new DataTable();
		private System.ComponentModel.IContainer components = null;
		public AccountClosureRequest(string tcLdcode, string tcCdslboid, string tcNsdlboid,MemoryStream _logo,string tnEkycrefno,DataTable lodt,string tcdpname, string tcTradingplusdpnameinpdf)
		{
			InitializeComponent();
			// Turns off the parameter prompt, so DpDetailsParameter must be given a value in code
			// before the report is built.
			RequestParameters = false;
			sLdCode = tcLdcode;
			sCdslBOid = tcCdslboid;
			sNsdlBOid = tcNsdlboid;
			dtleadpendinginfo = lodt;
			sEkycrefno = tnEkycrefno;
			ms_logo = _logo;
			sDpName = tcdpname;
			sTradingplusdpnameinpdf = tcTradingplusdpnameinpdf;
			// Filling is deferred to DataSourceDemanded so values set on the report after
			// construction, such as DpDetailsParameter, are already in place when the labels are
			// written.
			this.DataSourceDemanded += new EventHandler<EventArgs>(ReportAfterCreated);
		}

		string sDpName = "";
		string sTradingplusdpnameinpdf = "";
		private void ReportAfterCreated(object sender, EventArgs e)
		{
			// Unsubscribes before doing any work so that building the document a second time does
			// not run the fill again.
			this.DataSourceDemanded -= ReportAfterCreated;
			// Only row 0 is used; Convert.ToString turns a DBNull cell into an empty string, and
			// an empty table throws on Rows[0].
			sName = Convert.ToString(dtleadpendinginfo.Rows[0]["client151"]);
			sPanno = Convert.ToString(dtleadpendinginfo.Rows[0]["client28"]);
			sFather = Convert.ToString(dtleadpendinginfo.Rows[0]["clientf_h_name"]);
			sMother = Convert.ToString(dtleadpendinginfo.Rows[0]["clientm_name"]);
			sDob = Convert.ToString(dtleadpendinginfo.Rows[0]["client70"]);
			sPermanentAddress = Convert.ToString(dtleadpendinginfo.Rows[0]["clientAdd9"]);
			sConatctdetail = Convert.ToString(dtleadpendinginfo.Rows[0]["clientph1"]);
			HeaderDateLabel.Text = DateLabel.Text = "Date : " + System.DateTime.Now.ToString("dd-MMM-yyyy");
			txtClientname.Text = xrLabel44.Text = xrLabel72.Text = sName;
			xrLabel21.Text = xrLabel45.Text = xrLabel74.Text = sPanno;
			xrLabel23.Text = xrLabel46.Text = xrLabel77.Text = sFather;
			xrLabel24.Text = StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23238) + sMother;
			DateOfBirthLabel.Text = "Date of Birth : " + sDob;
			// Client Id takes the whole NSDL id when present, otherwise characters 9 to 16 of the
			// CDSL id, e.g. "1203320000012345" gives "00012345"; a CDSL id shorter than 16
			// characters makes Substring throw.
			ClientIdLabel.Text = xrLabel70.Text = "Client Id : " + (!string.IsNullOrWhiteSpace(sNsdlBOid)? sNsdlBOid : (!string.IsNullOrWhiteSpace(sCdslBOid)) ? sCdslBOid.Substring(8,8): "");
			// Mirrors the Client Id rule: the whole NSDL id wins, otherwise the first eight CDSL
			// characters, so "1203320000012345" gives "12033200".
			xrLabel71.Text = "Demat Account No : " + ( string.IsNullOrWhiteSpace(sNsdlBOid)? (!string.IsNullOrWhiteSpace(sCdslBOid) ? sCdslBOid.Substring(0,8) : "") : sNsdlBOid);
			// Copies the finished text, so this must follow the assignment of xrLabel71 above.
			DematAccountLabel.Text = xrLabel71.Text;
			txtEkycrefno.Text = "E-KYC Ref. No. : " + sEkycrefno;
			DpAddressLabel.Text = sEkycrefno;
			xrLabel26.Text = "In case of any queries, please contact us at ";
			_b4ToReplace = Convert.ToString(DpDetailsParameter.Value);
			// The logo is loaded only when the parameter text is non-blank and a stream was given;
			// Image.FromStream reads the stream from its current position.
			bool _retValue = string.IsNullOrWhiteSpace(_b4ToReplace) || ms_logo == null;
			if (!_retValue)
			{
				LogoPictureBox.Image = Image.FromStream(ms_logo);
				LogoPictureBox.Sizing = ImageSizeMode.StretchImage;
			}
			// StringSplitOptions.None keeps empty entries, so each field keeps its fixed position
			// even when a field is blank; fields past the end read as blank. A value with no comma
			// yields one element and leaves the participant labels as set above.
			string[] _aPName =_b4ToReplace.Split(new string[]{","},StringSplitOptions.None);
			_retValue = _aPName.Length <= 1 ;
			if (!_retValue)
			{
				// The two names are compared after trimming, so stray spaces around either name do
				// not change the result.
				if (_aPName[0].Trim() != sDpName.Trim())
				{
					// The configured DP name is appended only when the flag text is exactly
					// "True"; any other value, including "true", leaves the parameter's name
					// alone.
					DpNameLabel.Text = _aPName[0] + (sTradingplusdpnameinpdf== "True"? "(" + sDpName :"");
				}
				else
				{
					DpNameLabel.Text = _aPName[0];
				}
				// Index 1 always exists here because the array has more than one element;
				// ElementAtOrDefault gives null for absent fields, which concatenates as empty, so
				// "A,B,C" yields "B/C/(Phone No. : ". The fifth field, index 4, is not shown.
				DpAddressLabel.Text = _aPName[1] + "/" + _aPName.ElementAtOrDefault(2) + "/" + _aPName.ElementAtOrDefault(3) + "(Phone No. : " + _aPName.ElementAtOrDefault(5);
			}
			ExchangeCodeLabel.Text = "Stock Exchange CM Segment Unique Member Identification Code (15 Charecter) : " + sPermanentAddress +".   Pre-Assigned BP Code for NSE (8160)  /" +sConatctdetail;
            // The lead code decides whether the account type checkboxes and the unique client code
            // text are filled at all.
            _retValue =string.IsNullOrWhiteSpace(sLdCode);
			if (!_retValue)
			{
				// A non-blank NSDL or CDSL id ticks the demat checkbox; with neither, the no-demat
				// box is ticked instead, so exactly one of the two is set in this branch.
				if (!string.IsNullOrWhiteSpace(sNsdlBOid) || !string.IsNullOrWhiteSpace(sCdslBOid))
				{
					DematAccountCheckBox.Checked = true;
				}
				else
				{
					NoDematAccountCheckBox.Checked = true;
				}
				UniqueClientCodeLabel.Text = "Unique Client Code (Please incorporate the below mentioned BP ID by the client throughout all the trading activities) : " + sLdCode + "-*(Allocated by the Broker and SEBI Shall not pay any attention to the same)";
			}
			// True only when both BO ids are blank, which selects the final else branch.
			_retValue = string.IsNullOrWhiteSpace(sNsdlBOid) && string.IsNullOrWhiteSpace(sCdslBOid);
			if (!_retValue)
			{
				// Ticked when a BO id exists but no lead code was given.
				AutoClientCodeCheckBox.Checked = string.IsNullOrWhiteSpace(sLdCode);
				// With both ids present the text lists NSDL then CDSL; with only one present the
				// ternary below picks whichever is non-blank.
				_retValue = string.IsNullOrWhiteSpace(sNsdlBOid) || string.IsNullOrWhiteSpace(sCdslBOid);
				if (!_retValue)
				{
					ClientCodeDetailsLabel.Text = StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23729) + sPermanentAddress + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23746) + sConatctdetail + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23779) + sNsdlBOid + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(14308) + sCdslBOid + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23788);
				}
				else
				{
					ClientCodeDetailsLabel.Text = StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23729) + sPermanentAddress + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23746) + sConatctdetail + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23779) + (!string.IsNullOrWhiteSpace(sNsdlBOid)? sNsdlBOid:sCdslBOid) + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23788);
				}
			}
			else
			{
				// Reached only when both ids are blank, so the ternary always yields the blank
				// CDSL id and the label ends with no id.
				ClientCodeDetailsLabel.Text = "Our Client Code for NSE/BSE/MCX (AS Applicabl) BP ID : " + (!string.IsNullOrWhiteSpace(sNsdlBOid) ? sNsdlBOid :sCdslBOid) + StringDecoder.cae8bd89309511245f9464f2df6c3ac41(23788);
			}
		}

		#region IDisposable Support
		/// <summary>
		/// Disposes the designer component container when disposing explicitly, then lets the base
		/// report release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}
		#endregion
	}
}
