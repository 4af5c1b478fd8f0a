/*
 * Returns a StringHolder with one value, produced by the injected string transform from two fixed
 * resolved strings. If the transform fails, the holder's value is null.
 */
using global::System;
using global::RalleZa.Types.Common.Interfaces;

internal sealed class SystemInfoDataProvider : global::RalleZa.Types.Common.Interfaces.IDataProvider<global::StringHolder>
{
    private readonly global::IStringTransform stringTransform;

    public SystemInfoDataProvider(global::IStringTransform stringTransform)
    {
        this.stringTransform = stringTransform ?? throw new global::System.ArgumentNullException(global::StringResolver.GetString(-3850427));
    }

    public global::StringHolder GetData()
    {
        global::StringHolder holder = new global::StringHolder();
        holder.SetValue(this.ReadValue());
        return holder;
    }

    /// <summary>
    /// Exceptions from the transform become null here, so GetData does not throw because of them.
    /// </summary>
    private string ReadValue()
    {
        try
        {
            return this.stringTransform.FormatValue(global::StringResolver.GetString(-3850318), global::StringResolver.GetString(-3850343));
        }
        catch
        {
            return null;
        }
    }
}
