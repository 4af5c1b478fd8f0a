/*
 * Attaches one byte level to a class, struct, interface, method or delegate, at most once per
 * target.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method |
                AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
[Tagged]
internal sealed class ProtectionLevelAttribute : Attribute
{
	public readonly byte Level;

	public ProtectionLevelAttribute(byte level) => Level = level;
}
