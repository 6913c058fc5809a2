// Stand-in for the maker's trading-limit client FTApiCall, which sends a client's limit request
// to the trading/RMS server. That server can't be reached here: the request fails as a
// connection to an absent server fails, and the caller reports the error.
using System.Data.Common;
using System.Net;

namespace FTApiCall
{
    public class FTApiCallCls
    {
        public DbConnection loConnection { get; set; }

        public string LimitRequest(string p_Purpose, string p_Setting4, string p_Setting5, string p_Type, string p_ClientCode, string p_PID, string p_GroupId, double p_LimitAmount)
        {
            throw new WebException("Unable to connect to the trading limit server", WebExceptionStatus.ConnectFailure);
        }
    }
}
