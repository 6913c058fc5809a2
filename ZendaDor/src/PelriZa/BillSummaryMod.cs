/*
 * Holds one row of summary values as plain auto-properties, with no logic or validation. The
 * explicit parameterless constructor lets a caller or mapper create an empty instance and then set
 * each property by name.
 */
using System;

namespace PelriZa
{
    public partial class Model
    {
       public partial class BillSummaryMod
        {
          
            public BillSummaryMod() { }
            public string CCLIENTCODE { get; set; }
            public string CCLIENTNAME { get; set; }
            public string BILLNUMBER { get; set; }
            public double BILLDAMOUNT { get; set; }
            public double BILLCAMOUNT { get; set; }
            public double DRMARGIN { get; set; }
            public double CRMARGIN { get; set; }
            public double NFINVALUE { get; set; }
            public double NLEDBALANCE { get; set; }
            public int NSETTLEMENT { get; set; }
            public string CBOOKTYPE { get; set; }
            public string CEXCHCODE { get; set; }
            /// <summary>
            /// DateTime is a value type, so an instance that never sets this reads as
            /// DateTime.MinValue, not null.
            /// </summary>
            public DateTime DSETTLEPAYDATE { get; set; }
     
        }
    }
}
