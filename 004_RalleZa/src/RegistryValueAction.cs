/*
 * Named operation that writes one registry value. Execute stores the value, with its kind, under
 * the operation's name and category in the shared state. It then writes a trace entry showing the
 * category, value and name.
 */
using Microsoft.Win32;
using RalleZa.Types;

internal sealed class RegistryValueAction : NamedOperationBase
{
    private readonly object _value;
    private readonly RegistryValueKind _valueKind;

    public RegistryValueAction(string name, string category, object value, RegistryValueKind valueKind) : base(name, category)
    {
        _value = value;
        _valueKind = valueKind;
    }

    public override void Execute()
    {
        GetState().SetRegistryValue(GetName(), GetCategory(), _valueKind, _value, true);
        TraceLog.Trace(StringResolver.GetString(-3840058), string.Format(StringResolver.GetString(-3840508), GetCategory(), _value, GetName()), false);
    }
}
