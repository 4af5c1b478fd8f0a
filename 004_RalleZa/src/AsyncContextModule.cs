/*
 * An Autofac module that maps each closed IAsyncContextService<T> to CallContextService<T>, with
 * one shared instance per type argument.
 */
using Autofac;
using RalleZa.Common.Threading;

internal sealed class AsyncContextModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterGeneric(typeof(CallContextService<>)).As(typeof(IAsyncContextService<>)).SingleInstance();
    }
}
