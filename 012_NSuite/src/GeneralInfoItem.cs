/*
 * Shows a panel of today's missed, answered and outbound call counts, each beside a label styled
 * as a link. The constructor hides or moves rows according to two UserData.Instance flags, and
 * each link click asks the NSuiteFormEx instance to open the call history for a category string.
 * The public setters replace the count or title text and can be called from any thread, because
 * they switch to the control's UI thread first. OnPaint draws a thin grey separator under the
 * title label.
 */
using System.Windows.Forms;
using System.Drawing;
using NSuite.User;

namespace NSuite
{
    public partial class GeneralInfoItem : UserControl
    {
        public GeneralInfoItem()      
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints on resize so the separator drawn in OnPaint stretches to the new width.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |ControlStyles.OptimizedDoubleBuffer, true);

            // Link and active-link colours are set to the plain fore colour, so the label reads as
            // normal text and only the hover underline shows that it is a link.
            missedCallLabel.LinkColor = missedCallLabel.ActiveLinkColor = missedCallLabel.ForeColor;

            missedCallLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            missedCallLabel.LinkVisited = false;
            missedCallLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(missedCallLabel_LinkClicked);

            answerCalllabel.LinkColor = answerCalllabel.ActiveLinkColor = answerCalllabel.ForeColor;

            answerCalllabel.LinkBehavior = LinkBehavior.HoverUnderline;
            answerCalllabel.LinkVisited = false;
            answerCalllabel.LinkClicked += new LinkLabelLinkClickedEventHandler(answerCalllabel_LinkClicked);

            makeCalllabel.LinkColor = makeCalllabel.ActiveLinkColor = makeCalllabel.ForeColor;
            makeCalllabel.LinkBehavior = LinkBehavior.HoverUnderline;
            makeCalllabel.LinkVisited = false;
            makeCalllabel.LinkClicked += new LinkLabelLinkClickedEventHandler(makeCalllabel_LinkClicked);
            if (!UserData.Instance.IsOutboundEnabled)
            {
                makeCalllabel.Visible = false;
                makeCallCountLabel.Visible = false;
            }
            // Without call log classification the missed row is hidden and the answered row moves
            // up into its place (y 50 to 28). The outbound row moves up first (y 73 to 50) because
            // it reads the answered row's original position before the answered labels are moved
            // below.
            if (!UserData.Instance.CallLogClassification)
            {
                if (makeCallCountLabel.Visible)
                {
                    makeCallCountLabel.Location = answerCallCountlabel.Location;
                    makeCalllabel.Location = answerCalllabel.Location;
                }
                answerCalllabel.Text = "来话记录";
                missCallCountLabel.Visible = false;
                missedCallLabel.Visible = false;
                answerCallCountlabel.Location = missCallCountLabel.Location;
                answerCalllabel.Location = missedCallLabel.Location;
            }
        }

        private void makeCalllabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NSuiteFormEx.GetInstance().OpenBoundHistory("呼出电话");
        }

        private void answerCalllabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The category string follows the same flag as the constructor, so when the label has
            // been renamed to 来话记录 it opens the history of that name.
            if (UserData.Instance.CallLogClassification)
                NSuiteFormEx.GetInstance().OpenBoundHistory("已接来电");
            else
            {
                NSuiteFormEx.GetInstance().OpenBoundHistory("来话记录");
            }
        }

        private void missedCallLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NSuiteFormEx.GetInstance().OpenBoundHistory("未接来电");  
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With the designer layout the line sits at y = 6 + 12 + 2 = 20 and runs from x = 12
            // to Width - 12, for example to 355 at the default width of 367, which leaves equal
            // margins on both sides.
            int y = daylabel.Location.Y + daylabel.Height + 2;
            int x = daylabel.Location.X;

            Graphics graphics = e.Graphics;
            Pen p = new Pen(Color.LightGray, 1);
            try
            {
                graphics.DrawLine(p, x, y, x + this.Width - x*2, y);
            }
            finally
            {
                if (p != null)
                    p.Dispose();
            }
        }

//SetMissCallCount 设置未接来电
        public void SetMissCallCount(int count)
        {
            MethodInvoker methodInvoker = null;
            // When this is called off the UI thread, Invoke runs the update on the thread that
            // owns the handle and blocks until it finishes; on the UI thread the label is set
            // directly. The other setters below follow the same pattern.
            if (this.InvokeRequired)
            {
                if (methodInvoker == null)
                    methodInvoker = delegate
                    {
                        missCallCountLabel.Text = count.ToString();
                    };

                Invoke(methodInvoker);
            }
            else
            {
                missCallCountLabel.Text = count.ToString();
            }
        }

//SetAnswerCallCount 设置已接来电
        public void SetAnswerCallCount(int count)
        {
            MethodInvoker methodInvoker = null;
            if (this.InvokeRequired)
            {
                if (methodInvoker == null)
                    methodInvoker = delegate
                    {
                        answerCallCountlabel.Text = count.ToString();
                    };

                Invoke(methodInvoker);
            }
            else
            {
                answerCallCountlabel.Text = count.ToString();
            }
        }

//SetMakeCallCount 设置呼出电话
        public void SetMakeCallCount(int count)
        {
            MethodInvoker methodInvoker = null;
            if (this.InvokeRequired)
            {
                if (methodInvoker == null)
                    methodInvoker = delegate
                    {
                        makeCallCountLabel.Text = count.ToString();
                    };

                Invoke(methodInvoker);
            }
            else
            {
                makeCallCountLabel.Text = count.ToString();
            }
        }

//SetTitle 设置标题时间
        public void SetTitle(string title)
        {
            MethodInvoker methodInvoker = null;
            if (this.InvokeRequired)
            {
                if (methodInvoker == null)
                    methodInvoker = delegate
                    {
                        daylabel.Text = title;
                    };

                Invoke(methodInvoker);
            }
            else
            {
                daylabel.Text = title;
            }
        }
    }
}
