// Stand-in for the maker's NSDL margin pledge API client (NSDLMarginPledgeAPI), which places
// margin pledge orders on the NSDL server. That server can't be reached here: placing an order
// fails as a connection to an absent server fails, and the caller reports the error.
using System.Collections.Generic;
using System.Net;

namespace NSDLMarginPledgeAPI
{
    public class MRPAPI_orders
    {
        public MRPAPI_orders(string p_RequestURL)
        {
        }

        public string Place_MRP_Order(string p_SessionId, string p_ClientId, string p_PartyCode, string p_LoginId, string p_BrokerOrderNo, string p_ProcessURL, MRPAPI_orderReqDtls p_OrderRequest, bool p_Encrypt, string p_SegmentCode)
        {
            throw new WebException("Unable to connect to the NSDL margin pledge server", WebExceptionStatus.ConnectFailure);
        }
    }

    public class MRPAPI_orderReqDtls
    {
        public MRPAPI_orderDtls orderDtls { get; set; } = new MRPAPI_orderDtls();
        public MRPAPI_pledgeDtls pledgeDtls { get; set; }
    }

    public class MRPAPI_orderDtls
    {
        public string numOfSecurities { get; set; }
        public string brokerOrderNo { get; set; }
        public string exchangeCd { get; set; }
        public string segment { get; set; }
        public List<MRPAPI_secDtls> secDtls { get; set; }
    }

    public class MRPAPI_pledgeDtls
    {
        public string execDt { get; set; }
        public string cmId { get; set; }
        public string tmId { get; set; }
        public string pledgeeClientId { get; set; }
        public string pledgeeDpId { get; set; }
        public string pledgorClientId { get; set; }
        public string pledgorDpId { get; set; }
        public string pledgorUCC { get; set; }
        public string pledgorCPCode { get; set; }
    }

    // The order's own security line: TelteZaClass.MarginPledgeUpdate.cs fills every field as text (quantity too),
    // so PelriZa.Model.MRPAPI_secDtls in ZendaDor (quantity a double) can't serve here.
    public class MRPAPI_secDtls
    {
        public string isin { get; set; }
        public string isinNm { get; set; }
        public string seqNo { get; set; }
        public string quantity { get; set; }
        public string lockInReasonCode { get; set; }
        public string lockInReleaseDate { get; set; }
    }
}
