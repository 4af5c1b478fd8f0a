/*
 * Supplies one Guid as the identity: the GUID of the Type of the executing Assembly object, read
 * once per instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

[ExcludeFromCodeCoverage]
public sealed class AssemblyTypeIdentity : IIdentityProvider
{
    private readonly Guid id = Assembly.GetExecutingAssembly().GetType().GUID;

    public Guid GetId()
    {
        return this.id;
    }
}
