// Stand-in for the AWS SDK's CloudWatch client (package AWSSDK.CloudWatch, which the package source
// here does not serve), on the served AWSSDK.Core: DescribeAlarms, the one call 002's
// AmazonConnection makes, sent as the CloudWatch query API (a form POST, signed with signature
// version 4 for the service "monitoring" in the client's region) and its XML answer read back. The
// endpoint is the SDK's: AWS_ENDPOINT_URL_CLOUDWATCH, else AWS_ENDPOINT_URL, else the region's
// public one. An error answer is thrown as an AmazonServiceException with the service's code and
// message. Only the members 002 calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Amazon.CloudWatch.Model;
using Amazon.Runtime;
using Amazon.Runtime.Internal.Auth;

namespace Amazon.CloudWatch
{
    public class AmazonCloudWatchConfig
    {
        public RegionEndpoint RegionEndpoint { get; set; }

        /// <summary>The region requests are signed for; the RegionEndpoint's when unset.</summary>
        public string AuthenticationRegion { get; set; }
    }

    /// <summary>An alarm's state.</summary>
    public class StateValue : ConstantClass
    {
        public static readonly StateValue ALARM = new StateValue("ALARM");
        public static readonly StateValue INSUFFICIENT_DATA = new StateValue("INSUFFICIENT_DATA");
        public static readonly StateValue OK = new StateValue("OK");

        public StateValue(string value) : base(value)
        {
        }

        public static StateValue FindValue(string value)
        {
            return FindValue<StateValue>(value);
        }
    }

    public class AmazonCloudWatchClient : IDisposable
    {
        private const string ApiVersion = "2010-08-01";
        private static readonly XNamespace Ns = "http://monitoring.amazonaws.com/doc/2010-08-01/";
        private readonly AWSCredentials credentials;
        private readonly AmazonCloudWatchConfig config;

        public AmazonCloudWatchClient(AWSCredentials credentials, AmazonCloudWatchConfig config)
        {
            this.credentials = credentials;
            this.config = config;
        }

        public DescribeAlarmsResponse DescribeAlarms(DescribeAlarmsRequest request)
        {
            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Action", "DescribeAlarms"),
                new KeyValuePair<string, string>("Version", ApiVersion)
            };
            if (request.AlarmNames != null)
            {
                parameters.AddRange(request.AlarmNames.Select((name, index) => new KeyValuePair<string, string>("AlarmNames.member." + (index + 1), name)));
            }
            if (request.StateValue != null)
            {
                parameters.Add(new KeyValuePair<string, string>("StateValue", request.StateValue));
            }
            if (request.NextToken != null)
            {
                parameters.Add(new KeyValuePair<string, string>("NextToken", request.NextToken));
            }

            XElement result = Send(parameters).Element(Ns + "DescribeAlarmsResult");
            return new DescribeAlarmsResponse
            {
                MetricAlarms = result.Element(Ns + "MetricAlarms")?.Elements(Ns + "member").Select(member => new MetricAlarm
                {
                    AlarmName = (string)member.Element(Ns + "AlarmName"),
                    AlarmDescription = (string)member.Element(Ns + "AlarmDescription"),
                    StateValue = member.Element(Ns + "StateValue") == null ? null : StateValue.FindValue((string)member.Element(Ns + "StateValue")),
                    StateReason = (string)member.Element(Ns + "StateReason"),
                    StateUpdatedTimestamp = (DateTime?)member.Element(Ns + "StateUpdatedTimestamp"),
                    MetricName = (string)member.Element(Ns + "MetricName"),
                    Namespace = (string)member.Element(Ns + "Namespace"),
                    Threshold = (double?)member.Element(Ns + "Threshold"),
                    ComparisonOperator = (string)member.Element(Ns + "ComparisonOperator")
                }).ToList(),
                NextToken = (string)result.Element(Ns + "NextToken")
            };
        }

        public void Dispose()
        {
        }

        private Uri Endpoint()
        {
            string url = Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_CLOUDWATCH") ?? Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL");
            return new Uri(string.IsNullOrEmpty(url) ? "https://monitoring." + config.RegionEndpoint.SystemName + ".amazonaws.com/" : url);
        }

        /// <summary>Posts the signed form and returns the root of the XML answer.</summary>
        private XElement Send(List<KeyValuePair<string, string>> parameters)
        {
            Uri endpoint = Endpoint();
            string region = config.AuthenticationRegion ?? config.RegionEndpoint.SystemName;
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))));
            const string contentType = "application/x-www-form-urlencoded; charset=utf-8";
            DateTime signedAt = DateTime.UtcNow;
            string amzDate = signedAt.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            string path = string.IsNullOrEmpty(endpoint.AbsolutePath) ? "/" : endpoint.AbsolutePath;
            const string signedHeaders = "content-type;host;x-amz-date";
            string canonicalRequest = "POST\n" + path + "\n\n"
                + "content-type:" + contentType + "\nhost:" + endpoint.Authority + "\nx-amz-date:" + amzDate + "\n\n"
                + signedHeaders + "\n" + BitConverter.ToString(AWS4Signer.ComputeHash(body)).Replace("-", "").ToLowerInvariant();
            ImmutableCredentials keys = credentials.GetCredentials();
            AWS4SigningResult signature = AWS4Signer.ComputeSignature(keys.AccessKey, keys.SecretKey, region, signedAt, "monitoring", signedHeaders, canonicalRequest);

            var http = (HttpWebRequest)WebRequest.Create(endpoint);
            http.Method = "POST";
            http.ContentType = contentType;
            http.Headers["X-Amz-Date"] = amzDate;
            http.Headers[HttpRequestHeader.Authorization] = signature.ForAuthorizationHeader;
            using (Stream stream = http.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)http.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    return XDocument.Load(stream).Root;
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                XElement error;
                try
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        error = XDocument.Load(stream).Root.Descendants().FirstOrDefault(e => e.Name.LocalName == "Error");
                    }
                }
                catch (System.Xml.XmlException)
                {
                    error = null;
                }
                if (error == null)
                {
                    throw new AmazonServiceException(ex.Message, ex, response.StatusCode);
                }
                string Value(string name) => (string)error.Elements().FirstOrDefault(e => e.Name.LocalName == name);
                throw new AmazonServiceException(Value("Message"), ex, Value("Type") == "Receiver" ? ErrorType.Receiver : ErrorType.Sender, Value("Code"), null, response.StatusCode);
            }
        }
    }
}

namespace Amazon.CloudWatch.Model
{
    public class DescribeAlarmsRequest
    {
        public List<string> AlarmNames { get; set; }

        public StateValue StateValue { get; set; }

        public string NextToken { get; set; }
    }

    public class DescribeAlarmsResponse
    {
        public List<MetricAlarm> MetricAlarms { get; set; }

        public string NextToken { get; set; }
    }

    public class MetricAlarm
    {
        public string AlarmName { get; set; }

        public string AlarmDescription { get; set; }

        public StateValue StateValue { get; set; }

        public string StateReason { get; set; }

        public DateTime? StateUpdatedTimestamp { get; set; }

        public string MetricName { get; set; }

        public string Namespace { get; set; }

        public double? Threshold { get; set; }

        public string ComparisonOperator { get; set; }
    }
}
