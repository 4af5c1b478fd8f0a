using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// An administrator-defined entry of the tray menu.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TrayIconEntry
    {
        [DataMember]
        public TrayIconEntryType EntryType { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
