/*
 * Tells whether a patch matches an entry of a rule, as a boolean.
 */
using RalleZa.Types.Addons.OSPatch;

using System.Security.Cryptography;

namespace RalleZa.Service.Addons.OSPatch
{
    public interface RuleMatcherBase
    {
        bool HasMatchingEntry(
            Rule rule,
            PatchInfo patch);
    }
}
