// Stand-in for the Razorpay payment gateway's .NET client. The gateway can't be reached here,
// so no order is ever made: creating one fails as a connection to an absent gateway fails, the
// caller reports the error, and nothing is paid.
using System.Collections.Generic;
using System.Net;

namespace Razorpay.Api
{
    public class RazorpayClient
    {
        public RazorpayClient(string key, string secret)
        {
        }

        public Order Order
        {
            get { return new Order(); }
        }
    }

    public class Order
    {
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();

        public Order Create(Dictionary<string, object> data)
        {
            throw new WebException("Unable to connect to the payment gateway", WebExceptionStatus.ConnectFailure);
        }
    }
}
