using System;
using System.Data;
using System.Net;
using Newtonsoft.Json;

namespace CCMMobile
{
    /// <summary>
    /// Client KYC reconciliation. The client's KYC record is asked of the exchange's client API at
    /// the given address with the given API login, and its reply is handed back as a table.
    /// </summary>
    public class clskycdata
    {
        public DataTable getckycreconciledata(string tcTMAPI, string tcUrl, string tcTMAPIJson, string tcClientcode, string tcCdslBoId, string tcNsdlBoId)
        {
            using (WebClient loClient = new WebClient())
            {
                loClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                loClient.Headers[HttpRequestHeader.Authorization] = tcTMAPI;
                string lcRequest = JsonConvert.SerializeObject(new { Login = tcTMAPIJson, ClientCode = tcClientcode, CdslBoId = tcCdslBoId, NsdlBoId = tcNsdlBoId });
                return JsonConvert.DeserializeObject<DataTable>(loClient.UploadString(tcUrl, lcRequest));
            }
        }
    }
}
