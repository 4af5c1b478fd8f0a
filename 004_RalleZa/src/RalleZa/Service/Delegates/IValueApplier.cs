/*
 * Applies a value through a given action, with bld options.
 */
namespace RalleZa.Service.Delegates
{
    using System;

    internal interface IValueApplier<T>
    {
        void Apply(T value, Action<T> action, bld options);
    }
}
