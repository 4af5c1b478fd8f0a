using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// Chooses performance counters: a category, an instance (none for a category without
/// instances) and one or more of its counters. The lists come from this computer's counters; a
/// name may also be typed.
/// </summary>
public class EditPerformanceCounter : EditDialog
{
    private readonly ComboBox category;
    private readonly ComboBox instance;
    private readonly CheckedListBox counters;

    public EditPerformanceCounter() : this("Performance counters")
    {
    }

    protected EditPerformanceCounter(string title) : base(title)
    {
        category = Add("Category", new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Sorted = true });
        instance = Add("Instance", new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Sorted = true });
        counters = AddCounterList();
        try
        {
            category.Items.AddRange(PerformanceCounterCategory.GetCategories().Select(c => (object)c.CategoryName).ToArray());
        }
        catch (Exception)
        {
        }
        category.TextChanged += (sender, e) => FillCategory();
    }

    /// <summary>The counter list; a derived dialog that takes one counter shows none.</summary>
    protected virtual CheckedListBox AddCounterList()
    {
        CheckedListBox list = Add("Counters", new CheckedListBox { Width = 320, Height = 140, CheckOnClick = true });
        AddButtons();
        return list;
    }

    private void FillCategory()
    {
        instance.Items.Clear();
        counters?.Items.Clear();
        try
        {
            PerformanceCounterCategory selected = new PerformanceCounterCategory(category.Text);
            string[] instances = selected.GetInstanceNames();
            instance.Items.AddRange(instances.Cast<object>().ToArray());
            PerformanceCounter[] found = instances.Length > 0 ? selected.GetCounters(instances[0]) : selected.GetCounters();
            foreach (PerformanceCounter counter in found)
            {
                counters?.Items.Add(counter.CounterName);
                OnCounterFound(counter.CounterName);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>Called for each counter of the chosen category.</summary>
    protected virtual void OnCounterFound(string name)
    {
    }

    protected string CategoryName => category.Text.Trim();

    protected string InstanceName => instance.Text.Trim();

    protected void Show(Counter counter)
    {
        category.Text = counter.CategoryName;
        instance.Text = counter.InstanceName;
    }

    public List<Counter> Counters
    {
        get { return counters.CheckedItems.Cast<string>().Select(name => new Counter { CategoryName = CategoryName, InstanceName = InstanceName, Name = name }).ToList(); }
    }

    protected override string Check()
    {
        if (CategoryName.Length == 0)
        {
            return "Please choose a category.";
        }
        return counters != null && counters.CheckedItems.Count == 0 ? "Please choose at least one counter." : null;
    }
}
