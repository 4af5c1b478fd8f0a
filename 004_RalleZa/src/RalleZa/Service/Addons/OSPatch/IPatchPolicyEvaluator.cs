/*
 * Combines a global policy, a specific policy and one patch into a yw result.
 */
namespace RalleZa.Service.Addons.OSPatch
{
    using RalleZa.Types.Addons.OSPatch;

    public interface IPatchPolicyEvaluator
    {
        yw EvaluatePolicy(
            GlobalPolicy globalPolicy,
            Policy policy,
            PatchInfo patch);
    }
}
