using System;
using System.Collections.Generic;
using System.Threading;
using ELLEDEX.Framework.Utils.Cache;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class CacheTests
    {
        [Fact]
        public void SetGetEvictCountsHitsAndRaisesTheRemovalEvent()
        {
            var statistics = new CacheStatistics("test");
            using (var cache = new MemoryCache("cache-" + Guid.NewGuid(), statistics))
            {
                var removed = new List<CacheEntryRemovedArgs>();
                cache.CacheEntryRemoved += removed.Add;

                cache.Set("a", "value a", TimeSpan.FromMinutes(5), null);
                cache.Set(new CacheItem("b", 42), TimeSpan.Zero, null);

                Assert.True(cache.Contains("a"));
                Assert.Equal("value a", cache.Get("a"));
                Assert.Equal(42, cache.Get("b"));
                Assert.Null(cache.Get("c"));

                cache.Evict("a");
                Assert.Null(cache.Get("a"));

                CacheEntryRemovedArgs args = Assert.Single(removed);
                Assert.Equal(CacheEntryRemovedReason.Removed, args.Reason);
                Assert.Equal("a", args.CacheItem.Key);
                Assert.Same(cache, args.Source);

                CacheStatistics stats = cache.GetStatistics();
                Assert.Equal(2, stats.Hits);
                Assert.Equal(2, stats.Misses);
                Assert.Equal(50, stats.Effectiveness);
                Assert.Equal(1, stats.Count);
            }
        }

        [Fact]
        public void ItemExpiresAfterItsValidity()
        {
            using (var cache = new MemoryCache("cache-" + Guid.NewGuid()))
            {
                cache.Set("short", "x", TimeSpan.FromSeconds(1), null);
                cache.Set("long", "y", TimeSpan.FromMinutes(5), null);

                Thread.Sleep(1500);

                Assert.Null(cache.Get("short"));
                Assert.Equal("y", cache.Get("long"));
            }
        }

        [Fact]
        public void StatisticsCountOperationsPerKeyMostUsedFirst()
        {
            var statistics = new CacheStatistics("ops", false, true);
            statistics.RecordGet("a");
            statistics.RecordGet("b");
            statistics.RecordGet("b");
            statistics.RecordSet("a");

            List<CacheStatistics.OperationCount> top = statistics.GetTopOperations();

            Assert.Equal("GET#b", top[0].Key);
            Assert.Equal(2, top[0].Count);
            Assert.Equal(3, top.Count);
        }
    }
}
