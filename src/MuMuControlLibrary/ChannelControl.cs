/*
 * Drawing happens only in OnPaint and uses the current properties, so setting Border, CtrlColor,
 * HzMargin or Zoom does not redraw by itself. ResizeRedraw repaints the whole control on every
 * resize, which keeps the staff's right end at Width less HzMargin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MuMuControlLibrary
{
    // shows a channel: CtrlColor, a border when Border is set, and a five-line staff
    // from HzMargin to the width less HzMargin, its lines spaced by Zoom
    public class ChannelControl : Control
    {
        public static readonly int STAFF_TOP = 40;
        public static readonly int STAFF_LINESPACE = 10;

        public bool Border { get; set; }
        public Color CtrlColor { get; set; }
        public int HzMargin { get; set; }
        public float Zoom { get; set; }

        public Point CtrlLocation
        {
            get { return Location; }
            set { Location = value; }
        }

        public Size CtrlSize
        {
            get { return Size; }
            set { Size = value; }
        }

        public ChannelControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(CtrlColor))
                g.FillRectangle(brush, ClientRectangle);
            if (Border)
                g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
            for (int i = 0; i < 5; ++i)
            {
                // Zoom scales the top offset as well as the spacing, so at Zoom 2 the first line
                // lies at 80 and the fifth at (40 + 40) * 2 = 160.
                float y = (STAFF_TOP + i * STAFF_LINESPACE) * Zoom;
                g.DrawLine(Pens.Black, HzMargin, y, Width - HzMargin, y);
            }
            base.OnPaint(e);
        }
    }
}
