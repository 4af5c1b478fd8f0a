/*
 * Registers addon implementations with the Autofac container, each keyed by its AddonType value,
 * so a caller resolves the right IAddon by key. Each addon is built from a Func<IRequestManager>
 * that the caller must pass as a typed parameter when resolving. SingleInstance keeps one instance
 * per key.
 */
using System;
using Autofac;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Addons;

internal sealed class AddonsModule : Module
{
    public AddonsModule()
    {
    }

    protected sealed override void Load(ContainerBuilder builder)
    {
        // TypedAs throws if the resolve call supplies no Func<IRequestManager> parameter. Under
        // SingleInstance, the parameter from the first resolve of a key is the one the addon
        // keeps, and later parameters are not used.
        builder.Register((context, parameters) => new WebrootAddon(parameters.TypedAs<Func<IRequestManager>>()))
            .Keyed<IAddon>(AddonType.WEBROOT)
            .SingleInstance();
        builder.Register((context, parameters) => new OSPatchAddon(parameters.TypedAs<Func<IRequestManager>>()))
            .Keyed<IAddon>(AddonType.OS_PATCH)
            .SingleInstance();
        builder.Register((context, parameters) => new BitdefenderAddon(parameters.TypedAs<Func<IRequestManager>>()))
            .Keyed<IAddon>(AddonType.BITDEFENDER)
            .SingleInstance();
        builder.Register((context, parameters) => new RansomwareProtectionAddon(parameters.TypedAs<Func<IRequestManager>>()))
            .Keyed<IAddon>(AddonType.RANSOMWARE_PROTECTION)
            .SingleInstance();
        builder.Register((context, parameters) => new EdrAddon(parameters.TypedAs<Func<IRequestManager>>()))
            .Keyed<IAddon>(AddonType.EDR)
            .SingleInstance();
    }
}
