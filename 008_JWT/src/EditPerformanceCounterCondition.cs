using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// A counter condition: one counter compared with a value, held for some minutes before the
/// notification of its priority.
/// </summary>
public sealed class EditPerformanceCounterCondition : EditPerformanceCounter
{
    private ComboBox counterName;
    private ComboBox comparator;
    private TextBox value;
    private NumericUpDown minutes;
    private TextBox name;
    private PriorityComboBox priority;

    public EditPerformanceCounterCondition() : this(new CounterCondition { Comparator = ValueComparator.GREATER_THAN, Minutes = 5, NotificationPriority = NotificationPriority.NORMAL, Counter = new Counter() })
    {
    }

    public EditPerformanceCounterCondition(CounterCondition condition) : base("Counter condition")
    {
        Show(condition.Counter ?? new Counter());
        counterName.Text = condition.Counter?.Name;
        comparator.SelectedItem = ValueComparator.All.FirstOrDefault(c => c == condition.Comparator)?.Name ?? ValueComparator.GREATER_THAN.Name;
        value.Text = condition.Value.ToString(CultureInfo.InvariantCulture);
        minutes.Value = System.Math.Max(1, System.Math.Min(1440, condition.Minutes));
        name.Text = condition.Name;
        priority.SetPriority(condition.NotificationPriority);
    }

    protected override CheckedListBox AddCounterList()
    {
        counterName = Add("Counter", new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Sorted = true });
        comparator = Add("Comparison", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
        comparator.Items.AddRange(ValueComparator.All.Select(c => (object)c.Name).ToArray());
        value = Add("Value", new TextBox());
        minutes = Add("For minutes", NewNumber(1, 1440, 5));
        name = Add("Name", new TextBox());
        priority = Add("Priority", new PriorityComboBox());
        AddButtons();
        return null;
    }

    protected override void OnCounterFound(string found)
    {
        counterName.Items.Add(found);
    }

    public CounterCondition CounterCondition
    {
        get
        {
            float number;
            float.TryParse(value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return new CounterCondition
            {
                Counter = new Counter { CategoryName = CategoryName, InstanceName = InstanceName, Name = counterName.Text.Trim() },
                Comparator = ValueComparator.All.First(c => c.Name == (string)comparator.SelectedItem),
                Value = number,
                Minutes = (int)minutes.Value,
                Name = name.Text.Trim(),
                NotificationPriority = priority.GetPriority() ?? NotificationPriority.NORMAL
            };
        }
    }

    protected override string Check()
    {
        float number;
        if (CategoryName.Length == 0 || counterName.Text.Trim().Length == 0)
        {
            return "Please choose a category and a counter.";
        }
        return float.TryParse(value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? null : "Please enter the value as a number.";
    }
}
