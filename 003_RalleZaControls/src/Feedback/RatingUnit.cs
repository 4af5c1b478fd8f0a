using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalleZa.Controls.Feedback
{
    /// <summary>
    /// One star of a RatingControl. A click raises OnChecked; setting Checked only repaints, so the
    /// rating control can set every unit from its handler without raising the event again.
    /// </summary>
    public class RatingUnit : UserControl
    {
        private bool _checked;

        public event Action<RatingUnit> OnChecked;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;

                _checked = value;
                Invalidate();
            }
        }

        public RatingUnit()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(20, 20);
            this.Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            Action<RatingUnit> handler = OnChecked;
            if (handler != null)
                handler(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // A five-pointed star filling the unit: outer points on the full radius, inner ones on
            // two fifths of it.
            PointF[] points = new PointF[10];
            float centerX = Width / 2f, centerY = Height / 2f, radius = Math.Min(Width, Height) / 2f - 1;
            for (int index = 0; index < points.Length; index++)
            {
                double angle = Math.PI * index / 5 - Math.PI / 2;
                float length = index % 2 == 0 ? radius : radius * 0.4f;
                points[index] = new PointF(centerX + (float)Math.Cos(angle) * length, centerY + (float)Math.Sin(angle) * length);
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush fill = new SolidBrush(_checked ? Color.Gold : Color.WhiteSmoke))
            using (Pen outline = new Pen(_checked ? Color.DarkGoldenrod : Color.Gray))
            {
                e.Graphics.FillPolygon(fill, points);
                e.Graphics.DrawPolygon(outline, points);
            }
        }
    }
}
