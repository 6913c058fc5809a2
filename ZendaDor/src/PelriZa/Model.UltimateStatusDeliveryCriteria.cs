/*
 * Declares plain data holders nested in the partial Model class: a bill date for a bill summary,
 * the full set of options for a status and delivery report, and delivery, rate and client fields
 * for a notional profit and loss entity. No class has logic; every member is a public
 * auto-property, so unset values stay at type defaults.
 */
using System;

namespace PelriZa
{
public partial class Model
    {
            public partial class BillSummaryMod
            {
                /// <summary>
                /// A non-nullable DateTime, so an unset bill date reads as DateTime.MinValue, not
                /// null.
                /// </summary>
                public DateTime BILLDATE { get; set; }

            }

            public class UltimateStatusDeliveryCriteria
            {
                #region | Declaration |

                public string SortingBy { get; set; }
                public string OOWNCODE { get; set; }
                public string FIBSACCT { get; set; }
                public string BrCode { get; set; }
                /// <summary>
                /// Selections are held as int, not bool, so whatever reads them decides what each
                /// number means.
                /// </summary>
                public int AngleSelection { get; set; }
                public int ClientAngleSelection { get; set; }
                public int EntireAccounts { get; set; }
                public int EntireAlphabeticalSelect { get; set; }
                public int EntireRange { get; set; }
                /// <summary>
                /// Start and end codes are free strings, and nothing here checks their order or
                /// presence.
                /// </summary>
                public string StartCode { get; set; }
                public string EndCode { get; set; }
                public int PageSkipPerClient { get; set; }
                public string ReportType { get; set; }
                public int NoOfCopies { get; set; }
                public string FileName { get; set; }
                public FormTypeName FormType { get; set; }
                public string ProductCode { get; set; }
                public string FirmNumber { get; set; }
                public int CurrentFirm { get; set; }
                /// <summary>
                /// Like BILLDATE, this is DateTime.MinValue until assigned.
                /// </summary>
                public DateTime POADate { get; set; }
                public string ClientFilter { get; set; }
                public string ScripFilter { get; set; }
                public int OpCriteria { get; set; }
                public bool ProductEnable { get; set; }
               
                public int Onlymismatch { get; set; }
                public string TermCode { get; set; }
                #endregion
            }
            #region[Notional Loss]
            public partial class NotionalProfitLossDerEntity
            {
                #region | Declaration |
                /// <summary>
                /// Delivery is a long and RateOfAmount a double, so their product is a double.
                /// </summary>
                public long Delivery { get; set; }
                public double RateOfAmount { get; set; }

                public string ClientCode { get; set; }
                #endregion
            }
            #endregion
    }
}
