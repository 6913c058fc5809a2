// Stand-in for the maker's CDSL margin pledge gateway client (clsMPApi), which turns pledge
// lines into the gateway's request through the CDSL margin pledge server. That server can't be
// reached here: the call fails as a connection to an absent server fails, and the caller
// reports the error.
using System;
using System.Collections.Generic;
using System.Net;
using clsMPApi.Model;

namespace clsMPApi
{
    public class getAPIMarginDetails
    {
        public string getApiString(string p_PledgeeDpId, string p_MemberCode, List<MPApiSC> p_MarginList, string p_UserCode, string p_RequestType, string p_ClientCode)
        {
            throw new WebException("Unable to connect to the CDSL margin pledge gateway", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace clsMPApi.Model
{
    public class MPApiSC
    {
        public int NSERIALNO { get; set; }
        public string CCLIENTBOID { get; set; }
        public string CPLEDGEEBOID { get; set; }
        public DateTime DEXECUTIONDATE { get; set; }
        public DateTime DEXPIRYDATE { get; set; }
        public string CUCC { get; set; }
        public double NEXCHNGEID { get; set; }
        public string CENTITY { get; set; }
        public string CTMID { get; set; }
        public string CSTATUSREMARK { get; set; }
        public string CISINCODE { get; set; }
        public double NQUANTITY { get; set; }
        public int NPLEDGEVALUE { get; set; }
        public string CCMID { get; set; }
        public string CSEGMENTCODE { get; set; }
    }
}
