/*
 * Builds lists of registry writes and removals for one flag value and one number value under the
 * same key.
 */
using Microsoft.Win32;
using System.Collections.Generic;

internal sealed class RegistryPolicyProvider : IItemListSource
{
    private const string KeyPath = "RegistryKeyPath";
    private const string FlagValueName = "FlagValueName";
    private const string NumberValueName = "NumberValueName";

    /// <summary>
    /// The flag is always written as 1 or 0. The number is written only when enabled and removed
    /// otherwise, e.g. (false, 5) gives flag 0 plus removal of the number.
    /// </summary>
    public List<RegistryEntryBase> GetPagedItems( bool enabled, int value )
    {
        List<RegistryEntryBase> entries = new List<RegistryEntryBase> { CreateFlagEntry( enabled ) };
        if( enabled )
            entries.Add( CreateNumberEntry( value ) );
        else
            entries.Add( CreateNumberRemoval() );
        return entries;
    }

    /// <summary>
    /// Removes both values, undoing anything GetPagedItems wrote.
    /// </summary>
    public List<RegistryEntryBase> ListItems()
    {
        return new List<RegistryEntryBase> { CreateFlagRemoval(), CreateNumberRemoval() };
    }

    private static RegistryEntryBase CreateFlagEntry( bool enabled )
    {
        return new RegistryValueWriter( KeyPath, FlagValueName, enabled ? 1 : 0, RegistryValueKind.DWord );
    }

    private static RegistryEntryBase CreateFlagRemoval()
    {
        return new RegistryValueRemover( KeyPath, FlagValueName );
    }

    private static RegistryEntryBase CreateNumberEntry( int value )
    {
        return new RegistryValueWriter( KeyPath, NumberValueName, value, RegistryValueKind.DWord );
    }

    private static RegistryEntryBase CreateNumberRemoval()
    {
        return new RegistryValueRemover( KeyPath, NumberValueName );
    }
}
