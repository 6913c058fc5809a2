/*
 * Plain data classes with public get/set properties and no logic of their own. ClsRootPan is the
 * outer shape: request and status fields plus a Result, which holds both an ExtractPan
 * (extraction_output) and a QrOutput (qr_output). ExtractPan in turn nests IssueDates and
 * Validity. ClsResponseId stands apart and holds only a request_id.
 */
using System.Collections.Generic;
using System;

namespace MyKRA
{
    /// <summary>
    /// Carries just the request_id string, a field ClsRootPan also has.
    /// </summary>
    internal class ClsResponseId
    {
        public string request_id { get; set; }
    }
    internal class ExtractPan
    {
        /// <summary>
        /// age is an int, so it reads 0 when unset, while date_of_birth and year_of_birth stay
        /// strings.
        /// </summary>
        public int age { get; set; }
        public string date_of_birth { get; set; }
        public string date_of_issue { get; set; }
        public string fathers_name { get; set; }
        public string id_number { get; set; }
        public string is_scanned { get; set; }
        public string minor { get; set; }
        public string name_on_card { get; set; }
        public string pan_type { get; set; }
        public string address { get; set; }
        public string district { get; set; }
        public string gender { get; set; }
        public string house_number { get; set; }
        public string pincode { get; set; }
        public string state { get; set; }
        public string street_address { get; set; }
        public string year_of_birth { get; set; }
        /// <summary>
        /// Typed object rather than string like the other dates, so callers must check its runtime
        /// type before use.
        /// </summary>
        public object date_of_validity { get; set; }
        public IssueDates issue_dates { get; set; }
        public List<string> type { get; set; }
        public Validity validity { get; set; }
    }
    internal class IssueDates
    {
        /// <summary>
        /// LMV and TRANS are object while MCWG is string, so these three cannot be handled alike.
        /// </summary>
        public object LMV { get; set; }
        public string MCWG { get; set; }
        public object TRANS { get; set; }
    }
    internal class Validity
    {
        public object NT { get; set; }
        public object T { get; set; }
    }
    /// <summary>
    /// Every property here is object, so no value has a fixed type.
    /// </summary>
    internal class QrOutput
    {
        public object address { get; set; }
        public object date_of_birth { get; set; }
        public object district { get; set; }
        public object gender { get; set; }
        public object house_number { get; set; }
        public object id_number { get; set; }
        public object name_on_card { get; set; }
        public object pincode { get; set; }
        public object state { get; set; }
        public object street_address { get; set; }
        public object year_of_birth { get; set; }
    }
    internal class Result
    {
        public ExtractPan extraction_output { get; set; }
        public QrOutput qr_output { get; set; }
    }
    internal class ClsRootPan
    {
        public string action { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime completed_at { get; set; }
        public DateTime created_at { get; set; }
        public string error { get; set; }
        public string group_id { get; set; }
        public string message { get; set; }
        public string request_id { get; set; }
        public Result result { get; set; }
        public string status { get; set; }
        public string task_id { get; set; }
        public string type { get; set; }
    }
}
