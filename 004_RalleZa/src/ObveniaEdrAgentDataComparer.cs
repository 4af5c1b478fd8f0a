/*
 * Decides whether two agent data records match by comparing eleven fields: the agent id, the EDR,
 * AV and RW policy ids and names, the isolation level and three agent install statuses. Equals
 * checks for the same reference, for null and for differing runtime types before it compares any
 * field. GetHashCode folds the same eleven fields, so records that compare equal also produce the
 * same hash.
 */
using System.Collections.Generic;
using RalleZa.Types.Integrations.Obvenia.Edr;

/// <inheritdoc />
internal sealed class ObveniaEdrAgentDataComparer : IEqualityComparer<ObveniaEdrAgentDataDto>
{
    /// <inheritdoc />
    public bool Equals(ObveniaEdrAgentDataDto x, ObveniaEdrAgentDataDto y)
    {
        // Two references to the same object, or two nulls, count as equal without reading any
        // field.
        if (ReferenceEquals(x, y))
        {
            return true;
        }

        // Both-null has already returned true, so from here a null on either side never equals a
        // non-null.
        if (ReferenceEquals(x, null))
        {
            return false;
        }
        if (ReferenceEquals(y, null))
        {
            return false;
        }

        // Objects of different runtime types are unequal even when every compared field matches.
        if (x.GetType() != y.GetType())
        {
            return false;
        }

        // Any field added here must also be added to GetHashCode, or records that compare equal
        // could hash differently.
        return x.AgentUuid == y.AgentUuid && x.ObveniaEdrPolicyId == y.ObveniaEdrPolicyId && x.ObveniaEdrPolicyName == y.ObveniaEdrPolicyName && x.ObveniaAvPolicyId == y.ObveniaAvPolicyId && x.ObveniaAvPolicyName == y.ObveniaAvPolicyName && x.ObveniaRwPolicyId == y.ObveniaRwPolicyId && x.ObveniaRwPolicyName == y.ObveniaRwPolicyName && x.IsolationLevel == y.IsolationLevel && x.EdrAgentInstallStatus == y.EdrAgentInstallStatus && x.AvAgentInstallStatus == y.AvAgentInstallStatus && x.RwdAgentInstallStatus == y.RwdAgentInstallStatus;
    }

    /// <inheritdoc />
    public int GetHashCode(ObveniaEdrAgentDataDto obj)
    {
        // Keeps the repeated multiply by 397 wrapping on overflow rather than throwing when the
        // build checks arithmetic.
        unchecked
        {
            // A null field adds 0 to the hash.
            int hashCode = (obj.AgentUuid != null ? obj.AgentUuid.GetHashCode() : 0);
            // Each step multiplies the running hash by 397, then XORs in the next field, so field
            // order matters. For example, a running value of 1 and a field hash of 2 give 397 ^ 2
            // = 399.
            hashCode = (hashCode * 397) ^ (obj.ObveniaEdrPolicyId != null ? obj.ObveniaEdrPolicyId.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (obj.ObveniaEdrPolicyName != null ? obj.ObveniaEdrPolicyName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (obj.ObveniaAvPolicyId != null ? obj.ObveniaAvPolicyId.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (obj.ObveniaAvPolicyName != null ? obj.ObveniaAvPolicyName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (obj.ObveniaRwPolicyId != null ? obj.ObveniaRwPolicyId.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (obj.ObveniaRwPolicyName != null ? obj.ObveniaRwPolicyName.GetHashCode() : 0);
            // The isolation level and the three install statuses are mixed in by their int value.
            hashCode = (hashCode * 397) ^ (int)obj.IsolationLevel;
            hashCode = (hashCode * 397) ^ (int)obj.EdrAgentInstallStatus;
            hashCode = (hashCode * 397) ^ (int)obj.AvAgentInstallStatus;
            hashCode = (hashCode * 397) ^ (int)obj.RwdAgentInstallStatus;
            return hashCode;
        }
    }
}
