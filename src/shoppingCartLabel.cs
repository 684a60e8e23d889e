using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shopping_Cart
{
    /// <summary>
    /// Caption of the main screen: paints the label background picture loaded by
    /// getStartupSettings over its bounds, then its text in ForeColor and Font, placed by
    /// TextAlign.
    /// </summary>
    public class shoppingCartLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Form1.labelBackground != null)
            {
                e.Graphics.DrawImage(Form1.labelBackground, new Rectangle(0, 0, Width, Height));
            }
            string align = TextAlign.ToString();
            StringFormat format = new StringFormat();
            format.Alignment = align.EndsWith("Left") ? StringAlignment.Near : (align.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center);
            format.LineAlignment = align.StartsWith("Top") ? StringAlignment.Near : (align.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center);
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Text, Font, brush, new RectangleF(0, 0, Width, Height), format);
            }
        }
    }
}
