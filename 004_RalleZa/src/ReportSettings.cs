/*
 * Holds report settings as mutable fields, with one get/set pair for each of the label, owner,
 * policy and item list. Nothing is validated, so any of them can be null.
 */
using System.Collections.Generic;

public sealed class ReportSettings
{
    private string label;
    private ConfigurationState owner;
    private RegistryValue policy;
    /// <summary>
    /// The list starts empty rather than null, but SetItems can replace it with null. GetItems
    /// hands out the live list, so any change a caller makes to it changes these settings too.
    /// </summary>
    private List<ConfigurationHolder> items = new List<ConfigurationHolder>();

    public string GetLabel()
    {
        return this.label;
    }

    public void SetLabel(string label)
    {
        this.label = label;
    }

    public ConfigurationState GetOwner()
    {
        return this.owner;
    }

    public void SetOwner(ConfigurationState owner)
    {
        this.owner = owner;
    }

    public RegistryValue GetPolicy()
    {
        return this.policy;
    }

    public void SetPolicy(RegistryValue policy)
    {
        this.policy = policy;
    }

    public List<ConfigurationHolder> GetItems()
    {
        return this.items;
    }

    public void SetItems(List<ConfigurationHolder> items)
    {
        this.items = items;
    }
}
