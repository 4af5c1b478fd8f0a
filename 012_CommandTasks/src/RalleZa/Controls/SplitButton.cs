using System.Drawing;
using System.Windows.Forms;

namespace RalleZa.Controls;

/// <summary>
/// A button with a drop-down part on its right while it has a Menu: a press there opens the menu
/// below the button instead of clicking it.
/// </summary>
public class SplitButton : Button
{
    private const int SplitWidth = 18;

    private ContextMenuStrip menu;
    private bool pressedOnSplit;

    public ContextMenuStrip Menu
    {
        get
        {
            return menu;
        }
        set
        {
            menu = value;
            Invalidate();
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        pressedOnSplit = menu != null && e.Button == MouseButtons.Left && e.X >= Width - SplitWidth;
        if (pressedOnSplit)
        {
            menu.Show(this, new Point(0, Height));
            return;
        }
        base.OnMouseDown(e);
    }

    protected override void OnClick(System.EventArgs e)
    {
        if (pressedOnSplit)
        {
            pressedOnSplit = false;
            return;
        }
        base.OnClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (menu == null)
        {
            return;
        }
        int left = Width - SplitWidth;
        int middle = Height / 2;
        e.Graphics.DrawLine(SystemPens.ControlDark, left, 4, left, Height - 5);
        e.Graphics.FillPolygon(SystemBrushes.ControlText, new[]
        {
            new Point(left + 5, middle - 2), new Point(left + 13, middle - 2), new Point(left + 9, middle + 2)
        });
    }
}
