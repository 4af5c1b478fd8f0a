/*
 * Data-contract collection types for the Azure XML: each empty class exists only to carry a
 * CollectionDataContract that gives the wrapper element's name and namespace, while the List or
 * Dictionary base holds the items. Where ItemName is not set, each item element takes its item
 * type's own data-contract name, e.g. VirtualIP elements inside VirtualIPs. An empty wrapper
 * element reads as an empty collection.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Timers;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM.Collections
{
    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "VirtualIPs")]
    class VirtualIPs : List<VirtualIP>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "Deployments")]
    class Deployments : List<Deployment>
    {

    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "InstanceEndpoints")]
    class InstanceEndpoints : List<InstanceEndpoint>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "RoleInstanceList")]
    class RoleInstanceList
        : List<RoleInstance>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "RoleList")]
    class RoleList : List<Role>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "DataVirtualHardDisks")]
    class DataVirtualHardDisks : List<DataVirtualHardDisk>
    {
    }

    /// <summary>
    /// Each entry is an ExtendedProperty element with Name and Value children; for example Name x
    /// with Value y becomes the Dictionary entry x → y, and because these are Dictionary keys, two
    /// entries with the same Name cannot both be held.
    /// </summary>
    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "ExtendedProperties", ItemName = "ExtendedProperty", KeyName = "Name", ValueName = "Value")]
    class ExtendedProperties : Dictionary<string, string>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "HostedServices")]
    class HostedServices : List<HostedService>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "InputEndpoints")]
    class InputEndpoints : List<InputEndpoint>
    {
    }

    /// <summary>
    /// ItemName is set, so each subnet is read and written as an element named SubnetName.
    /// </summary>
    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "SubnetNames", ItemName = "SubnetName")]
    class SubnetNames : List<string>
    {
    }

    [CollectionDataContract(Namespace = "http://schemas.microsoft.com/windowsazure", Name = "ConfigurationSets")]
    class ConfigurationSets : List<ConfigurationSet>
    {
    }
}
