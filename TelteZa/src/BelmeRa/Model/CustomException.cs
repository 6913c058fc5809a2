using System;

namespace BelmeRa.Model
{
    /// <summary>
    /// The error a depository report passes on: the message of the error it wraps, with that
    /// error's stack trace kept in FaultDetail.
    /// </summary>
    public partial class CustomException : Exception
    {
        public CustomException(Exception innerException)
            : base(innerException.Message, innerException)
        {
            FaultDetail = new FaultDetail { ExceptionStackTrace = innerException.StackTrace };
        }

        public FaultDetail FaultDetail { get; private set; }
    }

    public partial class FaultDetail
    {
        public string ExceptionStackTrace { get; set; }
    }
}
