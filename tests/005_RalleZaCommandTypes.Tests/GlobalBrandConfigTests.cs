using Xunit;

namespace RalleZa.Types.Tests
{
    public class GlobalBrandConfigTests
    {
        private sealed class Brand : BrandConfigBase, IBrandConfig
        {
            public Brand(string name)
            {
                ProductName = name;
            }

            public string ProductName { get; }
            public string DomainBaseName => "example";
            public string PathSafeProductName => ProductName;
            public override string PublisherShortName => "Pub";
            public override string PublisherName => "Pub Inc.";
            public override string PublisherCopyright => "(c) Pub";
            public override string PublisherHTMLSafeCopyright => "&copy; Pub";
            public override string UnifiedProductName => ProductName;
            public override string UnifiedPathSafeProductName => ProductName;
            public string WindowsServiceName => "svc";
            public string ProductCodePrefix => "EX";
            public string Website => "example";
            public string PhoneSupport => "555-0100";
            public string EmailSupport => "support@example";
            public string MSIDownloadBaseURL => "https://example/msi/";
        }

        [Fact]
        public void TheFirstBrandOrTheLastDefaultIsTheInstance()
        {
            var first = new Brand("first");
            var other = new Brand("other");
            var chosen = new Brand("chosen");

            GlobalBrandConfig.AddBrandConfig(first, false);
            Assert.Same(first, GlobalBrandConfig.Instance);
            GlobalBrandConfig.AddBrandConfig(other, false);
            Assert.Same(first, GlobalBrandConfig.Instance);
            GlobalBrandConfig.AddBrandConfig(chosen, true);
            Assert.Same(chosen, GlobalBrandConfig.Instance);
        }
    }
}
