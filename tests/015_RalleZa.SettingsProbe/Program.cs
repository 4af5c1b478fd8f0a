using System;
using System.Globalization;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// usage: probe PUBLISHER get NAME | probe PUBLISHER set NAME VALUE. Prints the value read.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(args[0]), true);
            var property = typeof(RuntimeSettings).GetProperty(args[2]);
            if (args[1] == "set")
            {
                property.SetValue(null, Convert.ChangeType(args[3], property.PropertyType, CultureInfo.InvariantCulture));
            }
            Console.WriteLine(Convert.ToString(property.GetValue(null), CultureInfo.InvariantCulture));
            return 0;
        }
    }

    /// <summary>A brand whose publisher name gives the settings a key of their own.</summary>
    public class TestBrand : IBrandConfig
    {
        public TestBrand(string publisherShortName)
        {
            PublisherShortName = publisherShortName;
        }

        public string PublisherShortName { get; }
        public string DomainBaseName => "localhost";
        public string ProductName => "Test Agent";
        public string PathSafeProductName => "TestAgent";
        public string PublisherName => PublisherShortName;
        public string PublisherCopyright => PublisherShortName;
        public string WindowsServiceName => "TestAgent";
        public string ProductCodePrefix => "TA";
        public string Website => "http://127.0.0.1/";
        public string PhoneSupport => string.Empty;
        public string EmailSupport => string.Empty;
        public string MSIDownloadBaseURL => "http://127.0.0.1/";
        public string CommitHash => string.Empty;
        public string ProductVersion => "0.0.0";
        public string ProductReleaseVersion => "0";
        public int DBServerVersion => 0;
        public long ProductAgentUpdateVersion => 0;
        public int ProductClientsUpdateVersion => 0;
    }
}
