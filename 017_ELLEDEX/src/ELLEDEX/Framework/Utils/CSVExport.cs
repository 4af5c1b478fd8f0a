using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Text;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Permette di gestire l'esportazione dati in CSV
    /// </summary>
    public class CSVExport
    {
        readonly List<string> columns = new List<string>();
        readonly List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

        public CSVExport()
        {

        }

        private Dictionary<string, object> getRow()
        {
            // Indexer writes and getValue-free access both land in the last row; with no AddRow
            // call first, rows is empty and this throws ArgumentOutOfRangeException.
            return rows[rows.Count - 1];
        }

        /// <summary>
        /// Imposta un valore per un campo
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public object this[string field]
        {
            set
            {
                // Columns keep first-set order across all rows, so a field set only on a later row
                // still gets a header and empty cells in earlier rows.
                if (!columns.Contains(field)) columns.Add(field);
                getRow()[field] = value;
            }
        }

        /// <summary>
        /// Aggiunge una riga all'esportazione
        /// </summary>
        public void AddRow()
        {
            rows.Add(new Dictionary<string, object>());
        }

        private static string getValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            else if (value is INullable && ((INullable)value).IsNull)
            {
                return string.Empty;
            }
            else if (value is DateTime)
            {
                // Midnight values are written as date only. The time format uses "HH", a 24-hour
                // clock, so 14:05:00 is written as 14:05:00.
                if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
                    return ((DateTime)value).ToString(@"yyyy-MM-dd");
                else
                    return ((DateTime)value).ToString(@"yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                string res = value.ToString();

                // correzione del separatore
                if (res.Contains(",") || res.Contains("\"") || res.Contains("\n") || res.Contains("\r"))
                {
                    // Quotes are doubled and the whole value is wrapped, so a,"b" becomes
                    // "a,""b""". Values holding line breaks are wrapped as well.
                    res = "\"" + res.Replace(@"""", @"""""") + "\"";
                }

                return res;
            }
        }

        /// <summary>
        /// Ritorna i dati sotto forma di comma separated value
        /// </summary>
        /// <returns></returns>
        public string Export()
        {
            StringBuilder result = new StringBuilder();
            foreach (string column in columns)
            {
                // Every header and every cell is followed by a comma, so each line ends with a
                // trailing separator.
                result.Append(column).Append(',');
            }

            result.AppendLine();

            foreach (var row in rows)
            {
                foreach (string column in columns)
                {
                    object value;
                    // A missing field leaves value null, which getValue turns into an empty cell.
                    row.TryGetValue(column, out value);
                    result.Append(getValue(value)).Append(',');
                }

                result.AppendLine();
            }

            return result.ToString();
        }

        /// <summary>
        /// Esporta su file
        /// </summary>
        /// <param name="path"></param>
        public void ExportToFile(string path)
        {
            // WriteAllText without an encoding writes UTF-8 with no byte order mark and overwrites
            // any existing file.
            File.WriteAllText(path, Export());
        }

        /// <summary>
        /// Esporta in Byte[]
        /// </summary>
        /// <returns></returns>
        public byte[] ExportToBytes()
        {
            return Encoding.UTF8.GetBytes(Export());
        }
    }
}
