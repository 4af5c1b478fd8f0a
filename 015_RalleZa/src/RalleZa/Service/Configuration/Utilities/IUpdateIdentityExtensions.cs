/*
 * Folds the update ID and revision number of every identity in a sequence into one order-sensitive
 * integer hash.
 */
using System;
using System.Collections.Generic;
using WUApiLib;

namespace RalleZa.Service.Configuration.Utilities
{
    static class IUpdateIdentityExtensions
    {
        public static int GetItemsHash(this IEnumerable<IUpdateIdentity> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            // An empty sequence returns this seed unchanged.
            int working = 1187096447;
            foreach (var x in items)
            {
                // Unchecked lets the multiply wrap on overflow instead of throwing.
                working = unchecked(working * -1521134295 + x.UpdateID.GetHashCode());
                working = unchecked(working * -1521134295 + x.RevisionNumber.GetHashCode());
            }
            return working;
        }
    }
}
