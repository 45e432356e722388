/*
 * A panel that, after its normal painting, draws a one-pixel black line down its left edge from
 * top to bottom.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NSuite.Sms.SmsTemplate
{
    public class CustomBorderPanel2 : NotScrollWhenFocusPanel
    {
        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            float penWidth = 1f;
            Graphics g = e.Graphics;
            PointF p1 = new PointF(0f, 0f);
            PointF p2 = new PointF(0f, this.Height);

            using (Pen pen = new Pen(Color.Black, penWidth))
            {
                g.DrawLine(pen, p1, p2);
            }
        }
    }
}
