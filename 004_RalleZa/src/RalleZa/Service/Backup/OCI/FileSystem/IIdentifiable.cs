/*
 * Gives an identifier, and a name looked up by Guid.
 */
namespace RalleZa.Service.Backup.OCI.FileSystem
{
    using System;

    internal interface IIdentifiable
    {
        string GetNameFor(
            Guid id);

        string GetIdentifier();
    }
}
