using System;
using System.Collections.Generic;
using WUApiLib;

namespace RalleZa.Service.Configuration.Utilities
{
    /// <summary>
    /// Compares update identities by revision and by id, ignoring the case of the id.
    /// </summary>
    public class UpdateIdentityComparer : IEqualityComparer<IUpdateIdentity>
    {
        public bool Equals(IUpdateIdentity x, IUpdateIdentity y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            return x.RevisionNumber == y.RevisionNumber && string.Equals(x.UpdateID, y.UpdateID, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(IUpdateIdentity obj)
        {
            return unchecked(((obj.UpdateID == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.UpdateID)) * 397) ^ obj.RevisionNumber);
        }
    }
}
