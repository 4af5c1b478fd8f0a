namespace RalleZa.Types
{
    /// <summary>
    /// Kinds of plug-in page items. The server's input commands name the input kinds in older words
    /// (TextBox, Number, Date, DropDown); each is an alias of the input item kind it sets.
    /// </summary>
    public enum PluginItemType
    {
        Simple,
        Command,
        Page,
        TextInput,
        NumberInput,
        DateInput,
        TimeInput,
        DateTimeInput,
        PickListInput,
        Password,
        CheckBox,
        TextBox = TextInput,
        Number = NumberInput,
        Date = DateInput,
        DropDown = PickListInput
    }
}
