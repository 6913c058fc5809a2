/*
 * Sends one document to a remote OCR service and waits for its result. GetOcrDetails chooses an
 * endpoint path and JSON body by document type, POSTs them with account-id and api-key headers,
 * and reads back a request id. A second client then polls the task list for that id until it
 * reports SUCCESS or FAILED or the fetch limit runs out. The outcome comes back as a string:
 * "Response:" plus the raw poll JSON, "Error:" plus the message and stack trace, or null when the
 * poll returns no tasks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using App.Models;

namespace MyKRA
{
    public class clsIdfyOcr
    {

        public clsIdfyOcr()
        {
        }
        /// <summary>
        /// Blank cApiUrl or cDocumentSource throws to the caller because the checks sit before the
        /// try. Later failures, such as HTTP or JSON parse errors, are caught and returned as an
        /// "Error:" string.
        /// </summary>
        public string GetOcrDetails (OcrDocumentType p_DocType, string cApiUrl, string cAccountID, string cApiKey, string cDocumentSource)
        {
            string cResponse = string.Empty;

            if (string.IsNullOrWhiteSpace(cApiUrl))
                throw new Exception ("Api Url is Null");
                
            if (string.IsNullOrWhiteSpace(cDocumentSource))
                throw new Exception("Document source is Null");

            try
            {

                // Sets the process-wide protocol list, so every later ServicePointManager-based
                // connection in the process is limited to TLS 1.2 as well.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                string response = string.Empty;
                var request_id_response = string.Empty;
                var data = new OcrRequestResponse();

                if (true)
                {
                    using (var client = new WebClient())
                    {
                        client.Headers.Add("account-id", cAccountID);
                        client.Headers.Add("api-key", cApiKey);
                        client.Headers.Add("Content-Type", "application/json");
                        string body = string.Empty;
                        string url = string.Empty;
                        byte[] raw = null;

                        // Some paths are sync and some async, but all are handled alike: the POST
                        // reply is read only for request_id, and the result always comes from the
                        // poll below.
                        switch (p_DocType)
                        {
                            case OcrDocumentType.Pan_Card:

                                // Each call sends freshly generated task_id and group_id values.
                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}""}} }}";
                                // The trailing-slash test keeps one separator: bases ending
                                // "/api/" and "/api" both produce "/api/v3/tasks/sync".
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/sync" : cApiUrl + "/v3/tasks/sync";
                                break;

                            case OcrDocumentType.Aadhar_Card :

                                // Only this case adds document_type and perform_masking; the other
                                // five send just document1.
                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}"", ""document_type"":""aadhaar_new"", ""perform_masking"" : ""uidai_standard"" }} }}";
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/async/extract/aadhaar" : cApiUrl + "/v3/tasks/async/extract/aadhaar";
                                break;

                            case OcrDocumentType.Driving_License:

                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}""}} }}";
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/sync/extract/driving_license_new" : cApiUrl + "/v3/tasks/sync/extract/driving_license_new";
                                break;

                            case OcrDocumentType.Cheque_With_Signature:

                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}""}} }}";
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/async/extract/cheque" : cApiUrl + "/v3/tasks/async/extract/cheque";
                                break;

                            case OcrDocumentType.Passport:

                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}""}} }}";
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/async/verify_with_source/passport" : cApiUrl + "/v3/tasks/async/verify_with_source/passport";
                                break;

                            case OcrDocumentType.Voter_ID:

                                body = $@"{{""task_id"": ""{System.Guid.NewGuid().ToString()}"", ""group_id"": ""{System.Guid.NewGuid().ToString()}"", ""data"": {{""document1"" : ""{cDocumentSource}""}} }}";
                                url = cApiUrl.EndsWith("/") ? cApiUrl + "v3/tasks/sync/extract/ind_voter" : cApiUrl + "/v3/tasks/sync/extract/ind_voter";
                                break;
                        }

                        // The body is encoded as ASCII, so non-ASCII characters in the document
                        // source are sent as '?'; the reply is decoded the same way.
                        raw = client.UploadData(url, "POST", System.Text.Encoding.ASCII.GetBytes(body));

                        // Convert byte array to string
                        response = System.Text.Encoding.ASCII.GetString(raw);

                        data = JsonConvert.DeserializeObject<OcrRequestResponse>(response);

                        // This id links the submission to the poll; if the reply lacks it, the
                        // poll URL ends with an empty id.
                        request_id_response = data.request_id;
                    }

                    // The task is fetched every 2 seconds, at most 30 times, while its status
                    // is neither SUCCESS nor FAILED, so a task still running is polled again; one
                    // still running after the last fetch lands in the error branch below.

                    using (var client = new WebClient())
                    {
                        client.Headers.Add("account-id", cAccountID);
                        client.Headers.Add("api-key", cApiKey);
                        client.Headers.Add("Content-Type", "application/json");

                        string responseFromServer;
                        List<TaskResponse> data_response;
                        string status;
                        int lnFetches = 0;
                        // Each pass sleeps first, so even a finished task is fetched no sooner
                        // than 2 seconds after submission; 30 passes mean at least 60 seconds of
                        // sleep before giving up.
                        do
                        {
                            System.Threading.Thread.Sleep(2000);
                            responseFromServer = client.DownloadString("https://eve.idfy.com/v3/tasks?request_id=" + request_id_response);

                            data_response = JsonConvert.DeserializeObject<List<TaskResponse> >(responseFromServer);
                            // Only the first task in the list is inspected. A null reply or empty
                            // list gives a null status, which ends the loop at once.
                            status = (data_response != null && data_response.Count > 0) ? data_response[0].status : null;
                        } while (++lnFetches < 30 && !string.IsNullOrWhiteSpace(status) && status.ToUpper() != "SUCCESS" && status.ToUpper() != "FAILED");
                        

                        // A null or empty list returns null directly, neither an "Error:" nor a
                        // "Response:" string, so callers face three result shapes.
                        if (data_response != null && data_response.Count > 0)
                        {
                            string cError = string.Empty;
                            string message = data_response[0].message;
                            status = data_response[0].status;

                            // A blank status on a non-empty list skips both branches, leaving
                            // cResponse empty, so the method returns just "Response:".
                            if (!string.IsNullOrWhiteSpace(status))
                            {
                                if (status.ToUpper () == "FAILED" )
                                {
                                    cError = data_response[0].error;
                                    throw new Exception("Error " + cError + "." + " Message :" + message);
                                }

                                // Reaching else means the 30 fetches ran out with the task still
                                // pending. cError is still empty there, so the message carries
                                // only the service's message text.
                                if (status.ToUpper()== "SUCCESS")
                                    cResponse = responseFromServer;
                                else
                                    throw new Exception("Error " + cError + "." + " Message :" + message);
                            }
                           
                        }
                        else
                            return null;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; callers can tell failure from success only by the
                // "Error:" prefix.
                return "Error:" + ex.Message + " " + ex.StackTrace.ToString();
            }

            // cResponse is the whole polled JSON array, not just the first task, so callers parse
            // it themselves.
            return "Response:" + cResponse;
        }
    }
}
