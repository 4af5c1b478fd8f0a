using System;
using System.Windows.Forms;

namespace ELLEDEX.Framework.Utils.UI
{
    /// <summary>
    /// Keeps the columns of each added ListView filling its client width: when the list is
    /// resized every column width is scaled by the same factor, and the last column takes what
    /// rounding leaves over.
    /// </summary>
    public class ListViewAutoSize
    {
        public void Add(ListView control)
        {
            control.Resize += new EventHandler(Control_Resize);
            Fit(control);
        }

        void Control_Resize(object sender, EventArgs e)
        {
            Fit((ListView)sender);
        }

        private static void Fit(ListView view)
        {
            int total = 0;
            foreach (ColumnHeader column in view.Columns)
            {
                total += column.Width;
            }

            int available = view.ClientSize.Width;
            if (total <= 0 || available <= 0 || total == available)
                return;

            int used = 0;
            for (int i = 0; i < view.Columns.Count - 1; i++)
            {
                ColumnHeader column = view.Columns[i];
                column.Width = column.Width * available / total;
                used += column.Width;
            }
            view.Columns[view.Columns.Count - 1].Width = Math.Max(available - used, 0);
        }
    }
}
