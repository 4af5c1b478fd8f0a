using System.Globalization;
using RalleZa.Localization.Email;
using RalleZa.Localization.Trigger;
using RalleZa.Localization.WebApp;
using RalleZa.Localization.WebService.Addons.PatchManagement;
using Xunit;

namespace RalleZa.Localization.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void ALookupGivesTheDesignerText()
        {
            Assert.Equal("High CPU Usage", TriggerResource.HighCpuUsageTriggerName);
            Assert.Equal("Access groups mappings contain duplicates.\nPlease make sure there are no duplicates, e.g.: 'Organization Administrators' must be unique.",
                BrandResources.Settings_K1Login_AccessGroupsMappingsHasDuplicates);
            // No satellite assembly: every culture falls back to the neutral text.
            Assert.Equal("High CPU Usage", TriggerResource.ResourceManager.GetString("HighCpuUsageTriggerName", new CultureInfo("de-DE")));
        }

        [Fact]
        public void AKeyWithoutTextGivesNull()
        {
            Assert.Null(EmailResource.AccountConfirmDelete);
            Assert.Null(TriggerResource.ResourceManager.GetString("NoSuchKey"));
            // These two designers name their resources through the hidden StringKeys placeholders.
            Assert.Null(NotificationResource.AccountFrozen);
            Assert.Null(WuErrorDescriptionsResource.ResourceManager.GetString("#0"));
        }
    }
}
