using System.Drawing;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Progress bar that draws itself: BackColor as the track and ForeColor as the filled part.
    /// </summary>
    public class CustomProgressBar : ProgressBar
    {
        /// <summary>
        /// Creates the bar and takes over its painting.
        /// </summary>
        public CustomProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Paints the track, then the part of it that Value covers between Minimum and Maximum.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            using (SolidBrush backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(backBrush, bounds);
            }

            int range = Maximum - Minimum;
            if (range > 0 && Value > Minimum)
            {
                int fillWidth = (int)((long)bounds.Width * (Value - Minimum) / range);
                using (SolidBrush foreBrush = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillRectangle(foreBrush, bounds.X, bounds.Y, fillWidth, bounds.Height);
                }
            }
        }
    }
}
