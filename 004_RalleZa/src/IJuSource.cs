/*
 * Enumerates ServiceStatusInfo entries through the single GetJus call.
 */
using System.Collections.Generic;

internal interface IJuSource
{
    IEnumerable<ServiceStatusInfo> GetJus();
}
