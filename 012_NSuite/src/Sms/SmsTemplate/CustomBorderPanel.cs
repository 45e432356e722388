/*
 * A panel that, after its normal painting, draws a one-pixel black line along its top, left and
 * bottom edges, leaving the right side open.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NSuite.Sms.SmsTemplate
{
    public class CustomBorderPanel : NotScrollWhenFocusPanel
    {
        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            float penWidth = 1f;
            Graphics g = e.Graphics;


            PointF p1 = new PointF(this.Width, 0f);
            PointF p2 = new PointF(0f, 0f);
            //向下移动半个线条
            PointF p3 = new PointF(0f, this.Height - penWidth / 2.0f);
            //向下移动半个线条
            PointF p4 = new PointF(this.Width, this.Height - penWidth / 2.0f);

            using (Brush b = new SolidBrush(Color.Black))
            {

                using (Pen pen = new Pen(b, penWidth))
                {

                    // The points run top-right, top-left, bottom-left, bottom-right; the bottom
                    // line is raised half a pen width so it is not cut off at Height.
                    g.DrawLines(pen, new PointF[] { p1, p2, p3, p4 });
                }
            }
        }
    }
}
