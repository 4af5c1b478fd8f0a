/*
 * Supplies a lazily enumerable sequence of gj entries to callers.
 */
namespace RalleZa.Service.Configuration.Integration
{
    using System.Collections.Generic;

    internal interface IEntryProvider
    {
        IEnumerable<gj> GetEntries();
    }
}
