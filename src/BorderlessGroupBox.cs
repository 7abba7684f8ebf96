/*
 * Paints a group box as a solid background with only its caption text, so no frame line appears.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NEWRTL
{
    public class BorderlessGroupBox : GroupBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Size tSize = TextRenderer.MeasureText(Text, Font);
            // The caption box starts 6 pixels in from the left edge, and its width adds 2 pixels
            // to the measured text.
            Rectangle borderRect = new Rectangle(6, 0, tSize.Width + 2, tSize.Height);

            using (Brush backColorBrush = new SolidBrush(BackColor))
            {
                // The base class painting is never called, so this fill covers the whole client
                // area.
                e.Graphics.FillRectangle(backColorBrush, ClientRectangle);
            }

            TextRenderer.DrawText(e.Graphics, Text, Font, borderRect, ForeColor);
        }
    }
}
