using System;
using System.Windows.Forms;
using RalleZa;
using RalleZa.CommandTasks.Forms;
using RalleZa.Types.RebootPrompt;
using Xunit;

namespace PCMonitorTask.Tests
{
    /// <summary>
    /// The reboot prompt as the tray form shows it; needs a display (xvfb-run).
    /// </summary>
    public sealed class RebootPromptTests
    {
        /// <summary>
        /// A reboot time already past counts as 15 minutes away; the countdown bar spans at least
        /// that, whenever the prompt was first shown, and the date names its month.
        /// </summary>
        [Theory]
        [InlineData(20)]
        [InlineData(null)]
        public void PastDueRebootShowsItsDateAndACountdown(int? shownMinutesAgo)
        {
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
            DateTime rebootTime = DateTime.UtcNow.AddMinutes(-10);
            var settings = new RebootPromptSettings
            {
                Visibility = RebootPromptVisibility.LimitedReboot,
                RebootTime = rebootTime,
                PromptDisplayStartTime = shownMinutesAgo == null ? (DateTime?)null : DateTime.UtcNow.AddMinutes(-shownMinutesAgo.Value)
            };
            using (var prompt = new RebootPrompt(settings))
            {
                prompt.Show();

                var bar = (ProgressBar)prompt.Controls.Find("progressBar_rebootIndication", true)[0];
                Assert.True(bar.Visible);
                Assert.InRange(bar.Value, 899, bar.Maximum);
                Assert.Contains(rebootTime.ToLocalTime().ToString("MM.dd.yyyy"), prompt.Controls.Find("richTextBox_description", true)[0].Text);
            }
        }
    }
}
