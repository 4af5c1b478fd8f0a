using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalleZa.Controls.Authentication
{
    /// <summary>
    /// A turning arc that shows the sign-in is waiting for the browser. It turns only while it is
    /// visible.
    /// </summary>
    public class AuthWaitingControl : UserControl
    {
        private const int STEP_DEGREES = 30;

        private readonly Timer turnTimer = new Timer();
        private int startAngle;

        public AuthWaitingControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.Size = new Size(65, 65);

            turnTimer.Interval = 100;
            turnTimer.Tick += (sender, e) =>
            {
                startAngle = (startAngle + STEP_DEGREES) % 360;
                Invalidate();
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            turnTimer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int thickness = Math.Max(2, Math.Min(Width, Height) / 10);
            Rectangle bounds = new Rectangle(thickness, thickness, Math.Min(Width, Height) - 2 * thickness - 1, Math.Min(Width, Height) - 2 * thickness - 1);
            if (bounds.Width <= 0)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen track = new Pen(Color.Gainsboro, thickness))
            using (Pen arc = new Pen(Color.SteelBlue, thickness))
            {
                e.Graphics.DrawEllipse(track, bounds);
                e.Graphics.DrawArc(arc, bounds, startAngle, 90);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                turnTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
