using System;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
    /// Contains information about a data field. This is largely
    /// used by the ORM technique
    /// </summary>
    public interface IFieldInfo
    {
        /// <summary>
        /// Name used for the field in code, as opposed to the storage column.
        /// </summary>
        string AttributeName { get; }
        string ColumnName { get; }
        bool AllowNull { get; }
        bool IsUnique { get; }
        /// <summary>
        /// The meaning of values not above zero depends on the implementer.
        /// </summary>
        int MaxSize { get; }
        Type Type { get; }
    }
}
