/*
 * Displays text in a label that, when clicked, is replaced by a borderless text box for editing.
 * Pressing Enter or leaving the box copies the text back to the label and raises InputConfirm. A
 * hidden auto-sizing helper label mirrors the box's text, and its size changes set the text box
 * width. The control resizes itself to whichever child is showing, plus margins. The designer's
 * border panel shows its border on hover and while editing, and hides it otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    public partial class ClickToEditLabel : UserControl
    {
        /// <summary>
        /// Pixel gap on each side of the visible child; the control adds margin * 2 to each
        /// dimension, so a 100x20 label gives a 108x28 control.
        /// </summary>
        private const int margin = 4;
        private const int textHeigherDistance = 2;

        public TextBox mainTextBox;
        /// <summary>
        /// Never shown; AutoSize makes its size follow the text copied from the text box, so it
        /// serves as a text measurer.
        /// </summary>
        private Label textboxSizeHelperLabel;
        public Label tipLabel;

        private int minimalWidth = 15;

        public event EventHandler InputConfirm;

        public ClickToEditLabel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to backBorderPanel, which that
            // call creates.
            SetNormalModel();
            this.textboxSizeHelperLabel = new System.Windows.Forms.Label();
            this.mainTextBox = new System.Windows.Forms.TextBox();
            this.tipLabel = new System.Windows.Forms.Label();

            // The three child controls have to exist before these methods configure them and wire
            // their events.
            InitLabel();
            InitTextBox();
            this.Size = new System.Drawing.Size(203, 33);
        }

        private void SetNormalModel()
        {
            this.backBorderPanel.InBoardBorderColor = Color.Transparent;
            this.backBorderPanel.OutBoardBorderColor = Color.Transparent;
            this.backBorderPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        }

        private void SetHightLight()
        {
            this.backBorderPanel.InBoardBorderColor = Color.White;
            this.backBorderPanel.OutBoardBorderColor = Color.Gray;
            this.backBorderPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
        }

        /// <summary>
        /// Runs after the parameterless constructor, so it overrides the 203x33 default until a
        /// child's size change resizes the control again.
        /// </summary>
        public ClickToEditLabel(Size size) : this()
        {
            this.Size = size;
        }

        private void InitLabel()
        {
            textboxSizeHelperLabel.AutoSize = true;
            textboxSizeHelperLabel.Visible = false ;
            textboxSizeHelperLabel.TextAlign = ContentAlignment.MiddleLeft;
            textboxSizeHelperLabel.MinimumSize = new Size(minimalWidth, 5);
            textboxSizeHelperLabel.Location = new Point(margin, 5);
            backBorderPanel.Controls.Add(textboxSizeHelperLabel);
            textboxSizeHelperLabel.SizeChanged += new EventHandler(mainLabel_SizeChanged);

            tipLabel.AutoSize = false;
            tipLabel.AutoEllipsis = false;
            tipLabel.Size = new Size(198, 25);
            tipLabel.Visible = true;
            tipLabel.TextAlign = ContentAlignment.MiddleLeft;
            tipLabel.MinimumSize = new Size(minimalWidth, 5);
            tipLabel.Location = new Point(margin, 5);
            backBorderPanel.Controls.Add(tipLabel);

            tipLabel.MouseEnter += new EventHandler(mainLabel_MouseEnter);
            tipLabel.MouseLeave += new EventHandler(mainLabel_MouseLeave);
            tipLabel.Click += new EventHandler(mainLabel_Click);
            tipLabel.SizeChanged += new EventHandler(tipLabel_SizeChanged);
        }

        public void SetTextFont(Font f)
        {
            // Keeping one font on all three makes the helper's measured size match the text in the
            // box.
            tipLabel.Font = mainTextBox.Font = textboxSizeHelperLabel.Font = f;
        }

        private void InitTextBox()
        {
            mainTextBox.Location = new Point(margin, margin);
            mainTextBox.Visible = false;
            mainTextBox.MinimumSize = new Size(minimalWidth, 5);
            mainTextBox.BorderStyle = BorderStyle.None;
            this.backBorderPanel.Controls.Add(mainTextBox);
            mainTextBox.LostFocus += new EventHandler(mainTextBox_LostFocus);
            mainTextBox.GotFocus += new EventHandler(mainTextBox_GotFocus);
            mainTextBox.TextChanged += new EventHandler(mainTextBox_TextChanged);
            mainTextBox.KeyPress += new KeyPressEventHandler(mainTextBox_KeyPress);
        }

        private void mainTextBox_LostFocus(object sender, EventArgs e)
        {
            // Enter commits through this handler and the box is hidden, so this guard stops a
            // later focus loss from committing a second time.
            if (!this.mainTextBox.Visible) return;

            this.mainTextBox.Visible = false;
            SetNormalModel();
            tipLabel.Text = mainTextBox.Text;
            tipLabel.Visible = true;
            UpdateSizeByTipLabel();
            if (InputConfirm != null) InputConfirm(this, EventArgs.Empty);
        }

        private void mainTextBox_TextChanged(object sender, EventArgs e)
        {
            this.textboxSizeHelperLabel.Text = mainTextBox.Text;
        }

        private void mainTextBox_GotFocus(object sender, EventArgs e)
        {
            SetHightLight();
        }

        private void mainTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; it commits by the same path as losing focus, and the handler
            // ignores the null arguments.
            if (e.KeyChar == 13)
            {
                this.mainTextBox_LostFocus(null, null);
            }
        }

        private void mainLabel_SizeChanged(object sender, EventArgs e)
        {
            UpdateTextBoxSize();
        }

        public void UpdateTextBoxSize()
        {
            // Width is the measured text width plus 15, e.g. 40-wide text gives a 55-wide box and
            // a 63-wide control; height follows the helper.
            mainTextBox.Size = new Size(
                textboxSizeHelperLabel.Width + 15,
                textboxSizeHelperLabel.Height
                );
            this.Size = new Size(mainTextBox.Width + margin * 2, mainTextBox.Height + margin * 2);
        }

        private void tipLabel_SizeChanged(object sender, EventArgs e)
        {
            UpdateSizeByTipLabel();
        }

        public void UpdateSizeByTipLabel()
        {
            this.Size = new Size(tipLabel.Width + margin * 2, tipLabel.Height + margin * 2);
        }

        private void mainLabel_MouseLeave(object sender, EventArgs e)
        {
            // The hover highlight applies only in display mode; while editing, the focus handlers
            // control the border.
            if (tipLabel.Visible) SetNormalModel();
        }

        private void mainLabel_MouseEnter(object sender, EventArgs e)
        {
            if (tipLabel.Visible) SetHightLight();
        }

        private void mainLabel_Click(object sender, EventArgs e)
        {
            // Sizes the box from the helper's current text before showing it, so it opens at the
            // right width.
            UpdateTextBoxSize();
            mainTextBox.Visible = true;
            tipLabel.Visible = false;
            mainTextBox.Focus();
        }

        public void AddToParent(Control parent, Color textBoxColor)
        {
            parent.Controls.Add(this);
            // The colour is applied only to the text box; the control itself keeps its transparent
            // background.
            this.mainTextBox.BackColor = textBoxColor;
        }
    }
}
