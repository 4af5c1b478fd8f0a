/*
 * Hides a control's child controls and scrolls a fixed block of text upwards over it when the
 * control is clicked, then puts the children back. A WinForms timer calls Step every 30 ms; each
 * call moves the offset up by 1.5 pixels and invalidates the control. The Paint handler draws the
 * lines from that offset only while the timer runs. Setup and every handler swallow exceptions, so
 * a failure leaves the control as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Scrolls credit lines upwards over a control after it has been clicked.
/// </summary>
public sealed class CreditsScroller : IDisposable
{
    /// <summary>
    /// Built once and shared by all instances. Its count sets how far the text travels before
    /// scrolling stops.
    /// </summary>
    private static readonly List<String> lines = CreateText().ToList();

    private readonly Control control;

    private readonly Timer timer;
    private float offset;
    private bool disposed;
    /// <summary>
    /// Holds the children removed during a scroll; StopScrolling puts them back in their original
    /// order.
    /// </summary>
    private List<Control> savedControls = new List<Control>();

    /// <summary>
    /// Attaches the scroller to the given control.
    /// </summary>
    public CreditsScroller(Control control)
    {
        try
        {
            this.control = control ?? throw new ArgumentNullException("control");
            EnableDoubleBuffering(this.control);
            timer = new Timer();
            timer.Interval = 30;
            timer.Tick += OnTimerTick;
            this.control.Paint += OnPaint;
            AttachClick();
        }
        catch { }
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }
        try
        {
            timer?.Dispose();
        }
        catch { }
        disposed = true;
    }

    private void EnableDoubleBuffering(Control target)
    {
        try
        {
            var mi = target.GetType().GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (mi != null)
            {
                // SetStyle is protected, so it is reached by reflection to turn on double
                // buffering and cut flicker during the frequent repaints.
                mi.Invoke(target, new Object[] {ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true});
            }
            var ep = target.GetType().GetMethod("EnableDoubleBuffering", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (ep != null) ep.Invoke(target, null);
        } catch {}
    }

    private void OnTimerTick(object sender, EventArgs e)
    {
        Step();
    }

    private void OnPaint(object sender, PaintEventArgs e)
    {
        DrawLines(e);
    }

    private void DrawLines(PaintEventArgs e)
    {
        try
        {
            // Outside a scroll this handler draws nothing, so normal painting is left alone.
            if (true != timer.Enabled)
            {
                return;
            }
            var brush = new SolidBrush(Color.Black);
            try
            {
                var y = offset;
                foreach (var s in lines)
                {
                    var sizeF = e.Graphics.MeasureString(s, control.Font);
                    // Centres each line horizontally; lines are spaced one font height apart.
                    var x = ((float)control.ClientSize.Width - sizeF.Width) / 2f;
                    e.Graphics.DrawString(s, control.Font, brush, new PointF(x, y));
                    y += control.Font.Height;
                }
            }
            finally
            {
                brush.Dispose();
            }
        }
        catch { }
    }

    private void Step()
    {
        try
        {
            offset -= 1.5f;
            // Stops once the last line has passed the top edge. With 7 lines and a 13-pixel font
            // the limit is -91, which is passed on the 61st tick at -91.5.
            if (offset < -(float)lines.Count * control.Font.Height)
            {
                StopScrolling();
            }
            control.Invalidate();
            // Processes pending messages so the invalidated control repaints within this tick.
            Application.DoEvents();
        }
        catch { }
    }

    private void AttachClick()
    {
        control.Click += OnClick;
    }

    private void OnClick(object sender, EventArgs e)
    {
        StartScrolling();
    }

    private void StartScrolling()
    {
        try
        {
            lock (this)
            {
                // A click during a scroll is ignored rather than restarting it.
                if (timer.Enabled)
                {
                    return;
                }
                savedControls.Clear();
                savedControls.AddRange(control.Controls.OfType<Control>());
                control.Controls.Clear();
                timer.Start();
            }
        }
        catch { }
    }

    private void StopScrolling()
    {
        try
        {
            timer.Stop();
            // Resetting to 0 makes the next scroll start with the first line at the top edge.
            offset = 0f;
            control.Controls.Clear();
            control.Controls.AddRange(savedControls.ToArray());
        }
        catch { }
    }

    private static IEnumerable<String> CreateText()
    {
        yield return "Windows 10";
        yield return "版本 ???";
        yield return "生成于";
        yield return "17661.1000";
        yield return "Microsoft Corporation";
        yield return "";
        yield return "";
    }
}
