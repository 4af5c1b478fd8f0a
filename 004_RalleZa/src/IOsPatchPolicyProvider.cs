/*
 * Derives a patch ApprovalResult from a global policy, a policy and a Windows Update filter.
 */
using RalleZa.Types.Addons.OSPatch;

public interface IOsPatchPolicyProvider
{
    ApprovalResult GetPatchPolicy(GlobalPolicy globalPolicy, Policy policy, WindowsUpdateFilter filter);
}
