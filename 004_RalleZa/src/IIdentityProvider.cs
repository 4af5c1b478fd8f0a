/*
 * Supplies a Guid identifier through the single GetId call.
 */
using System;

public interface IIdentityProvider
{
    Guid GetId();
}
