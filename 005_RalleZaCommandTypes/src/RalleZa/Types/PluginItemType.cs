using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Kinds of plug-in page items. The server's input commands name the input kinds in older words
    /// (TextBox, Number, Date, DropDown); each is an alias of the input item kind it sets.
    /// </summary>
    [DataContract]
    public enum PluginItemType
    {
        [EnumMember]
        Simple,
        [EnumMember]
        Command,
        [EnumMember]
        Page,
        [EnumMember]
        TextInput,
        [EnumMember]
        NumberInput,
        [EnumMember]
        DateInput,
        [EnumMember]
        TimeInput,
        [EnumMember]
        DateTimeInput,
        [EnumMember]
        PickListInput,
        [EnumMember]
        Password,
        [EnumMember]
        CheckBox,
        TextBox = TextInput,
        Number = NumberInput,
        Date = DateInput,
        DropDown = PickListInput
    }
}
