using System;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class RegistryTests
    {
        /// <summary>
        /// The agent's settings are read from many threads at once (an add-on command's task beside
        /// the service's timers); a value that is there reads as itself on each of them.
        /// </summary>
        [Fact]
        public void AValueReadsOnEveryThreadWhileOthersOpenAndCloseItsKey()
        {
            var registry = new Registry("RegistryTests" + Guid.NewGuid().ToString("N"));
            Assert.True(registry.Write(@"Settings\ComputerIdentifier", "id"));
            int missed = 0;
            try
            {
                Parallel.For(0, 8, thread =>
                {
                    for (int i = 0; i < 500; i++)
                    {
                        if (registry.Read(@"Settings\ComputerIdentifier") == null)
                        {
                            Interlocked.Increment(ref missed);
                        }
                    }
                });
            }
            finally
            {
                registry.DeleteSubKey("Settings");
            }
            Assert.Equal(0, missed);
        }
    }
}
