/*
 * Drives TemplateForm.PictureButton and two template forms through their protected handlers and
 * window messages, then checks which image or size results. Pointer exposes the mouse handlers so
 * each test can replay a pointer sequence. The four bitmaps are separate objects, so Assert.Same
 * tells which one the button shows. The last two facts show real forms and compare their size with
 * the primary screen's working area after maximising and restoring.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests.Templates
{
    /// <summary>
    /// PictureButton shows one picture per mouse state and another while disabled.
    /// </summary>
    public class PictureButtonTests
    {
        /// <summary>Raises the mouse events a user's pointer would.</summary>
        private class Pointer : TemplateForm.PictureButton
        {
            public void MoveIn() { OnMouseEnter(System.EventArgs.Empty); }
            public void MoveOut() { OnMouseLeave(System.EventArgs.Empty); }
            /// <summary>
            /// Presses at (2, 2), inside the 18 by 18 button that NewButton makes.
            /// </summary>
            public void Down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)); }
            /// <summary>
            /// The release point decides the image: x = 5 is inside the button and gives
            /// MouseEnterImage back, while x = 40 lies past the 18-pixel width and gives the
            /// resting image.
            /// </summary>
            public void Up(int x) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 2, 0)); }
        }

        /// <summary>
        /// Four distinct bitmaps of one size; only their identity matters.
        /// </summary>
        private readonly Image m_Leave = new Bitmap(4, 4), m_Enter = new Bitmap(4, 4), m_Down = new Bitmap(4, 4), m_Disable = new Bitmap(4, 4);

        private Pointer NewButton()
        {
            Pointer button = new Pointer();
            button.Size = new Size(18, 18);
            button.MouseLeaveImage = m_Leave;
            button.MouseEnterImage = m_Enter;
            button.MouseDownImage = m_Down;
            return button;
        }

        [Fact]
        public void ImageFollowsTheMouse()
        {
            Pointer button = NewButton();
            Assert.Same(m_Leave, button.Image);
            button.MoveIn();
            Assert.Same(m_Enter, button.Image);
            button.Down();
            Assert.Same(m_Down, button.Image);
            button.Up(5);
            Assert.Same(m_Enter, button.Image);
            button.MoveOut();
            Assert.Same(m_Leave, button.Image);
        }

        [Fact]
        public void ReleasedOutsideShowsTheRestingImage()
        {
            Pointer button = NewButton();
            button.MoveIn();
            button.Down();
            button.Up(40);
            Assert.Same(m_Leave, button.Image);
        }

        [Fact]
        public void DisabledShowsImageForDisableAndEnabledTheRestingImage()
        {
            Pointer button = NewButton();
            button.ImageForDisable = m_Disable;
            button.MoveIn();
            // Disabling while the pointer is over the button must still switch to ImageForDisable,
            // and enabling again returns the resting image, not the hover one.
            button.Enabled = false;
            Assert.Same(m_Disable, button.Image);
            button.Enabled = true;
            Assert.Same(m_Leave, button.Image);
        }

        [Fact]
        public void DisabledWithoutImageForDisableKeepsThePicture()
        {
            Pointer button = NewButton();
            button.Enabled = false;
            Assert.Same(m_Leave, button.Image);
        }

        private class TitleBarForm : TemplateForm.Template_B3 { }

        private class StyleE3Form : TemplateForm.Template_Style_E3 { }

        /// <summary>
        /// A maximised form is expected to fill the primary screen's working area, which leaves out
        /// the taskbar.
        /// </summary>
        private static Size WorkingAreaSize
        {
            get { return Screen.PrimaryScreen.WorkingArea.Size; }
        }

        [Fact]
        public void DoubleClickOnTheTitleBarMaximises()
        {
            using (TitleBarForm form = new TitleBarForm())
            {
                form.Show();
                Application.DoEvents();
                // The messages a double-click with the left button sends to the title panel.
                System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Win32 WM_LBUTTONDOWN, WM_LBUTTONUP, WM_LBUTTONDBLCLK, WM_LBUTTONUP. wParam is 1
                // (left button held) except on the ups, and lParam packs y = 5 in its high word
                // and x = 100 in its low word.
                foreach (int msg in new int[] { 0x201, 0x202, 0x203, 0x202 })
                    wndProc.Invoke(form.TopPanel, new object[] { Message.Create(form.TopPanel.Handle, msg, (System.IntPtr)(msg == 0x202 ? 0 : 1), (System.IntPtr)((5 << 16) | 100)) });
                Application.DoEvents();
                Assert.Equal(WorkingAreaSize, form.Size);
            }
        }

        [Fact]
        public void MiddleButtonRestoresAMaximisedWindowBroughtBackFromTheTaskbar()
        {
            using (StyleE3Form form = new StyleE3Form())
            {
                form.Show();
                Size normal = form.Size;
                // Maximise, then minimise, then return to Normal as the taskbar would. The second
                // click must restore the size read before maximising.
                form.NormalControlButton_Click(form.NormalControlButton, System.EventArgs.Empty);
                Assert.Equal(WorkingAreaSize, form.Size);
                form.MinControlButton_Click(form.MinControlButton, System.EventArgs.Empty);
                // The taskbar restores through the system state.
                ((Form)form).WindowState = FormWindowState.Normal;
                form.NormalControlButton_Click(form.NormalControlButton, System.EventArgs.Empty);
                Assert.Equal(normal, form.Size);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }
    }
}
