using Xunit;

namespace RalleZa.Localization.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void FillsPlaceholdersInOrderThenTheOptional()
        {
            Assert.Equal("3 of 7", "{0} of {1}".FormatOpt("?", "3", "7"));
            Assert.Equal("3 of ?", "{0} of {1}".FormatOpt("?", "3"));
            // The digits are not read: values go in the order the placeholders appear.
            Assert.Equal("a b", "{1} {0}".FormatOpt("?", "a", "b"));
            // A brace with a non-digit stays literal text.
            Assert.Equal("{x} a", "{x} {0}".FormatOpt("?", "a"));
        }
    }
}
