using System.Drawing;

namespace TemplateForm.Properties
{
    /// <summary>
    /// The images of the templates. The original pictures are not available, so each one is a
    /// blank placeholder: a plain bitmap of the size the templates lay out for it, in a flat
    /// colour (darker for the pressed state of a button, lighter at rest). Like a designer
    /// resource class, every get returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A width x height bitmap filled with one colour.
        /// </summary>
        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        internal static Bitmap Bottom_BK_Middle { get { return Blank(8, 125, Color.FromArgb(220, 230, 242)); } }
        internal static Bitmap Bottom_BK_White_Middle { get { return Blank(8, 7, Color.FromArgb(246, 249, 253)); } }
        internal static Bitmap Button_Background { get { return Blank(32, 32, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Button_Click { get { return Blank(32, 32, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Button_Close_Hover { get { return Blank(18, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Button_Close_NoPressed { get { return Blank(18, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Button_Close_Pressed { get { return Blank(18, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Button_Min_Hover { get { return Blank(18, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Button_Min_NoPressed { get { return Blank(18, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Button_Min_Pressed { get { return Blank(18, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Button_On { get { return Blank(32, 32, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Close_A_Click { get { return Blank(43, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Close_A_Enter { get { return Blank(43, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Close_A_Org { get { return Blank(43, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Close_Click { get { return Blank(43, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Close_Enter { get { return Blank(43, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Close_Org { get { return Blank(43, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Edit_Bottom_Middle { get { return Blank(8, 45, Color.FromArgb(220, 230, 242)); } }
        internal static Bitmap Edit_Max_Click { get { return Blank(26, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Edit_Max_Enter { get { return Blank(26, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Edit_Max_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Edit_Normal_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Head_BK_Left { get { return Blank(4, 27, Color.FromArgb(58, 110, 165)); } }
        internal static Bitmap Head_BK_Middle { get { return Blank(8, 27, Color.FromArgb(58, 110, 165)); } }
        internal static Bitmap Head_BK_Right { get { return Blank(4, 27, Color.FromArgb(58, 110, 165)); } }
        internal static Bitmap Head_BK_White_Left { get { return Blank(4, 27, Color.FromArgb(246, 249, 253)); } }
        internal static Bitmap Head_BK_White_Middle { get { return Blank(8, 27, Color.FromArgb(246, 249, 253)); } }
        internal static Bitmap Head_BK_White_Right { get { return Blank(4, 27, Color.FromArgb(246, 249, 253)); } }
        internal static Bitmap History24 { get { return Blank(24, 24, Color.FromArgb(90, 140, 200)); } }
        internal static Bitmap Mail_Click副本 { get { return Blank(40, 33, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Mail_On副本 { get { return Blank(40, 33, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Mail_Org副本 { get { return Blank(40, 33, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Max_Click { get { return Blank(26, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Max_Enter { get { return Blank(26, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Max_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Min_A_Click { get { return Blank(26, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Min_A_Enter { get { return Blank(26, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Min_A_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Min_Click { get { return Blank(26, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Min_Enter { get { return Blank(26, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Min_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Normal_Click_OK { get { return Blank(26, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap Normal_Max_Enter_Ok { get { return Blank(26, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap Normal_Org { get { return Blank(26, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap NotepadICO { get { return Blank(17, 16, Color.FromArgb(90, 140, 200)); } }
        internal static Bitmap NotepadSizeGrip { get { return Blank(14, 14, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap Person_BK { get { return Blank(348, 79, Color.FromArgb(230, 238, 248)); } }
        internal static Bitmap _16 { get { return Blank(16, 16, Color.FromArgb(90, 140, 200)); } }
        internal static Bitmap big1 { get { return Blank(18, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap big2 { get { return Blank(18, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap big3 { get { return Blank(18, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap pl_shade { get { return Blank(258, 25, Color.FromArgb(240, 240, 240)); } }
        internal static Bitmap reduction1 { get { return Blank(18, 18, Color.FromArgb(200, 208, 220)); } }
        internal static Bitmap reduction2 { get { return Blank(18, 18, Color.FromArgb(160, 190, 230)); } }
        internal static Bitmap reduction3 { get { return Blank(18, 18, Color.FromArgb(110, 140, 190)); } }
        internal static Bitmap 有空副本 { get { return Blank(65, 65, Color.FromArgb(90, 140, 200)); } }
    }
}
