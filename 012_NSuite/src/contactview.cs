/*
 * Paints one contact as a custom-drawn card that scrolls vertically, and turns clicks on the card
 * into dial, SMS or edit requests. LoadData stores the contact. OnPaint stacks a photo, a heading,
 * one 30-pixel row per non-empty field and a wrapped memo, and it saves the client-space
 * rectangles of the photo, the name and each icon it draws. OnMouseMove tests the pointer against
 * those rectangles to pick hover images and underline flags, then invalidates. OnMouseClick tests
 * the same rectangles to dial, open the SMS form or raise EditClick. Positions follow
 * AutoScrollPosition and the client width, so scrolls and resizes repaint, and each paint writes
 * its total height into AutoScrollMinSize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows;
using System.Web;
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// The hit rectangles, hover images and running height are instance fields. OnPaint writes them
    /// and the mouse handlers read them, so a handler always acts on the geometry of the most
    /// recent paint rather than on anything it computes itself.
    /// </summary>
    internal class contactview : System.Windows.Forms.ScrollableControl
    {
        /// <summary>
        /// Signature of EditClick. The sender is this control and ContactId is linkInfo.Id. Type is
        /// Home when the click lands on the photo or on the empty-name placeholder.
        /// </summary>
        public delegate void EditClickEventHandler(object sender, string ContactId, ContactEdit.EditSelectType Type);

        /// <summary>
        /// Signature of UpdateTags. The second argument is the Id of the contact handed to
        /// complexPopup_UpdateTags.
        /// </summary>
        public delegate void UpdateTagsEventHandler(object sender, string ContactId);

        /// <summary>
        /// Raised only from OnMouseClick, and each raise checks for null first, so a click on an
        /// edit target with no subscriber does nothing.
        /// </summary>
        public event EditClickEventHandler EditClick;

        /// <summary>
        /// Raised by complexPopup_UpdateTags before the new contact replaces linkInfo. With no
        /// subscriber the contact is still swapped and repainted.
        /// </summary>
        public event UpdateTagsEventHandler UpdateTags;

        /// <summary>
        /// Photo hit area in client coordinates. It is reassigned on every paint in which _photo is
        /// non-null, and OnMouseClick treats a click inside it as a request for the Home editor.
        /// </summary>
        private Rectangle photoRct;

        //固定电话拨打图片区域
        private Rectangle R4s_icotel;

        //固定电话发送短信图片区域
        private Rectangle R4s_icosms;

        //手机号码拨打图片区域
        private Rectangle R4s_icotel_firstPhone;

        //手机号码发送短信图片区域
        private Rectangle R4s_icosms_firstPhone;

        //商务电话拨打图片区域
        private Rectangle R4s_icotel_companyPhone;

        //商务电话发送短信图片区域
        private Rectangle R4s_icosms_companyPhone;

        //其他电话拨打图片区域
        private Rectangle OtherPhone_Rct_Tel;

        //其他电话发送短信图片区域
        private Rectangle OtherPhone_Rct_Sms;

        //商务电话2拨打图片区域
        private Rectangle Bussinis2_Rct_Tel;

        //商务电话2发送短信图片区域
        private Rectangle Bussinis2_Rct_Sms;

        //公司总机拨打图片区域
        private Rectangle AssistPhone_Rct_Tel;

        //公司总机发送短信图片区域
        private Rectangle AssistPhone_Rct_Sms;

        //商务传真拨打图片区域
        private Rectangle Bussinis_fax_Rct_Tel;

        //商务传真发送短信图片区域
        private Rectangle Bussinis_fax_Rct_Sms;

        //车载电话拨打图片区域
        private Rectangle CarPhone_Rct_Tel;

        //车载电话发送短信图片区域
        private Rectangle CarPhone_Rct_Sms;

        //家庭电话2拨打图片区域
        private Rectangle HomePhone2_Rct_Tel;

        //家庭电话2发送短信图片区域
        private Rectangle HomePhone2_Rct_Sms;

        //家庭传真拨打图片区域
        private Rectangle HomePhone_fax_Rct_Tel;

        //家庭传真发送短信图片区域
        private Rectangle HomePhone_fax_Rct_Sms;

        //其他传真拨打图片区域
        private Rectangle OtherFax_Rct_Tel;

        //其他传真发送短信图片区域
        private Rectangle OtherFax_Rct_Sms;

        //姓名区域
        private Rectangle nameRct_content;


        //固定电话内容区域
        private Rectangle R4s_content;

        //联系人基本信息区域
        private Rectangle BasicRct_content;

        //联系人扩展信息区域
        private Rectangle ExtensionRct_content;

        //便笺区域
        private Rectangle RMemos;

        //标签区域
        private Rectangle RTags;



        /// <summary>
        /// 是否呼出启用
        /// </summary>
        private bool isOutboundEnabled = User.UserData.Instance.IsOutboundEnabled;

        /// <summary>
        /// 联系人图片
        /// </summary>
        private int cardwidth = 64;
        /// <summary>
        /// Both photo dimensions are fixed, so DrawImage scales any contact picture into a 64 by 64
        /// square. cardheight also moves the layout cursor down by 64 even when no photo is drawn.
        /// </summary>
        private int cardheight = 64;

        /// <summary>
        /// 记录已经绘制的高度
        /// </summary>
        private int CumulativeHeight = 0;

        /// <summary>
        /// 相邻的一行高度
        /// </summary>
        private int IntervalHeight = 30;

        /// <summary>
        /// Image currently drawn in photoRct. LoadData and OnMouseMove reset it to the contact's
        /// own image, or to the placeholder resource when the contact has none. OnPaint skips
        /// drawing only when it is null.
        /// </summary>
        private Image _photo = Properties.Resources.Contact_NoExist;

        /// <summary>
        /// Each call and SMS icon has its own image field, so one icon can show its hover variant
        /// while the others stay normal. OnMouseMove swaps these fields between the normal and
        /// hover resources. OnPaint draws whatever each field holds and sizes the matching hit
        /// rectangle from that image's Width and Height.
        /// </summary>
        private Image _photo_homePhone_tel = Properties.Resources.Make_Call;

        private Image _photo_homePhone_sms = Properties.Resources.Send_SMS;

        private Image _photo_firstPhone_tel = Properties.Resources.Make_Call;

        private Image _photo_firstPhone_sms = Properties.Resources.Send_SMS;

        private Image _photo_companyPhone_tel = Properties.Resources.Make_Call;

        private Image _photo_companyPhone_sms = Properties.Resources.Send_SMS;

        private Image OtherPhone_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image OtherPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image Bussinis2_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image Bussinis2_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image AssistPhone_Tel_photo = Properties.Resources.Make_Call;

        private Image AssistPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image Bussinis_fax_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image Bussinis_fax_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image CarPhone_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image CarPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image HomePhone2_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image HomePhone2_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image HomePhone_fax_Rct_Tel_photo = Properties.Resources.Make_Call;

        private Image HomePhone_fax_Rct_Sms_photo = Properties.Resources.Send_SMS;

        private Image OtherFax_Tel_photo = Properties.Resources.Make_Call;

        private Image OtherFax_Rct_Sms_photo = Properties.Resources.Send_SMS;

        /// <summary>
        /// 是否划过姓名区域
        /// </summary>
        private bool isNameRctMove = false;

        /// <summary>
        /// 联系人信息是否为空
        /// </summary>
        private bool Basic = false;

        /// <summary>
        /// Cleared at the start of every paint and read by OnMouseClick before a Company edit
        /// request is raised.
        /// </summary>
        private bool Extension = false;

        /// <summary>
        /// 是否划过固定电话区域
        /// </summary>
        private bool isMoblieMove = false;

        /// <summary>
        /// 是否划过便笺区域
        /// </summary>
        private bool isMemoMove = false;

        /// <summary>
        /// 是否划过标签区域
        /// </summary>
        private bool isTagesMove = false;

        /// <summary>
        /// 联系人基本信息是否为空
        /// </summary>
        private bool isBasicNull = false;

        /// <summary>
        /// 联系人其他信息是否为空
        /// </summary>
        private bool isExtensionNull = false;

        /// <summary>
        /// Contact being shown, assigned by LoadData and complexPopup_UpdateTags. OnPaint,
        /// OnMouseMove and OnMouseClick dereference it, and its Phone, Address and Email parts,
        /// without a null check. LoadData must therefore run before the control first paints or
        /// receives mouse input.
        /// </summary>
        private NSuite.ContactEdit.ContactPerson linkInfo;

        /// <summary>
        /// 绘制宽度累计量
        /// </summary>
        int CumulativeWeight = 0;

        /// <summary>
        /// Heading font. It is rebuilt on each paint together with the other two fonts and sf.
        /// </summary>
        Font fnt_max;
        /// <summary>
        /// Body font for every label, value and the memo. GetCollapseheight measures with it too,
        /// so the measured memo height matches the text OnPaint draws.
        /// </summary>
        Font fnt_min;
        /// <summary>
        /// Same face and size as fnt_min but underlined. It is drawn for link-like text while the
        /// pointer is over it.
        /// </summary>
        Font fnt_min_underline;
        /// <summary>
        /// Layout format shared by every DrawString and MeasureString call. OnPaint rebuilds it
        /// each pass and passes it to GetCollapseheight, and DrawTags reads the field directly, so
        /// DrawTags works only after a paint has set it.
        /// </summary>
        StringFormat sf;

        /// <summary>
        /// Sets up a self-painted, double-buffered control. It hooks the scroll and wheel events so
        /// the hit areas are recomputed whenever the view moves.
        /// </summary>
        public contactview()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer send all drawing through
            // OnPaint into an off-screen buffer, with no separate background erase that could
            // flicker. ResizeRedraw repaints the whole control on resize, because row widths and
            // the memo wrap width come from the client width. Selectable and UserMouse let the
            // control take focus and handle its own mouse input.
            this.SetStyle(ControlStyles.ContainerControl
                | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.UserMouse
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            // Refresh repaints synchronously, so the saved icon rectangles move with the content
            // before the next mouse event is tested. Without it they would keep the old
            // AutoScrollPosition offset until some later paint.
            this.Scroll += new ScrollEventHandler(this.ImageBox_Scroll);
            // Same reason as the Scroll hook: wheel scrolling changes AutoScrollPosition, and the
            // hit rectangles are recomputed only by painting.
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ImageBox_MouseWheel);
            // Turns off the horizontal scrollbar. OnPaint also makes the AutoScrollMinSize width
            // equal to the client width, so the content never asks for horizontal scrolling.
            this.HScroll = false;
        }

        /// <summary>
        /// Shows a new contact. Only the contact and the photo are set here; OnPaint later derives
        /// every row, icon and hit rectangle, and this method schedules that paint.
        /// </summary>
        public void LoadData(ContactEdit.ContactPerson Info)
        {
            // Rectangles laid out for the previous contact stay in their fields until the next
            // paint replaces the ones the new contact needs.
            this.linkInfo = Info;
            // A contact without a picture falls back to the placeholder resource, so the photo
            // slot shows something for every contact.
            if (Info.image != null)
                this._photo = Info.image;
            else
                this._photo = Properties.Resources.Contact_NoExist;
            // Invalidate queues a repaint instead of drawing at once. Several LoadData calls in a
            // row therefore end in one paint that shows the last contact.
            Invalidate();
        }

        /// <summary>
        /// Wheel turns scroll the view, so this repaints at once to keep the hit rectangles in step
        /// with the drawn content.
        /// </summary>
        private void ImageBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// After a scroll the new offset is in AutoScrollPosition. Refresh redraws with it
        /// immediately instead of waiting for the message queue.
        /// </summary>
        private void ImageBox_Scroll(object sender, ScrollEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Lays the card out from the top on every call. It resets CumulativeHeight, places each
        /// visible element at that height plus the scroll offset, advances the cursor, and saves
        /// the icon and link rectangles it passes for the mouse handlers. Rows come in a fixed
        /// order and are skipped entirely when their field is null or empty, so the card closes up
        /// with no gaps. The two branches share that order; they differ in the NumOffsetH gap and
        /// in whether call icons are drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The flag is read on every paint. This branch draws SMS icons but no call icons, and
            // with NumOffsetH at 0 each SMS icon sits right after its number.
            if (User.UserData.Instance.IsDortavik)
            {
                // Lets the base class raise the Paint event for any outside handlers before the
                // card is painted over them.
                base.OnPaint(e);

                // Per-pass state is cleared and the layout cursor restarts 10 pixels from the top.
                // Repeated paints therefore produce the same layout instead of growing it.
                this.Basic = false;
                this.Extension = false;
                CumulativeHeight = 10;

                // Shared by every phone row. It holds the width of the most recently measured
                // number, and that width decides where the row's icons go.
                SizeF strSize = new SizeF();

                // MeasureTrailingSpaces counts trailing blanks in measured widths, so icons land
                // after them. LineLimit shows only whole lines that fit a rectangle, and NoClip
                // lets text show outside its formatting rectangle.
                sf = new StringFormat(StringFormatFlags.FitBlackBox
                                       | StringFormatFlags.MeasureTrailingSpaces
                                       | StringFormatFlags.LineLimit
                                       | StringFormatFlags.NoClip);
                // Near alignment starts text at each rectangle's left edge. Center line alignment
                // centres it vertically, so text sits in the middle of each 30-pixel row whatever
                // the font height.
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                // Text that overflows its rectangle is cut at a word boundary and ends with an
                // ellipsis.
                sf.Trimming = StringTrimming.EllipsisWord;
                // Fonts are rebuilt every pass at fixed sizes: 18 points for the heading and 10
                // points for everything else.
                fnt_max = new Font("宋体", 18, FontStyle.Regular);
                fnt_min = new Font("宋体", 10, FontStyle.Regular);
                fnt_min_underline = new Font("宋体", 10, FontStyle.Underline);

                // The background uses the control's full size and ignores the scroll offset. The
                // gradient therefore stays still while the rows scroll over it.
                Rectangle rcBackground = new Rectangle(0, 0, this.Width, this.Height);

                // At 90 degrees the gradient runs from top to bottom, from the colour table's
                // begin colour to its end colour. The brush is disposed as soon as the fill is
                // done.
                Brush b = new LinearGradientBrush(rcBackground, BuiltInColorTable.Instance.ColorTable.ColorGradientBegin, BuiltInColorTable.Instance.ColorTable.ColorGradientEnd, 90);
                e.Graphics.FillRectangle(b, rcBackground);
                b.Dispose();

                // AutoScrollPosition is zero or negative. Scrolling down 40 pixels puts the photo
                // at y = 10 - 40 = -30, partly above the view, and photoRct moves with it so hit
                // tests stay aligned.
                if (_photo != null)
                {
                    photoRct = new Rectangle(10 + AutoScrollPosition.X, CumulativeHeight + AutoScrollPosition.Y, cardwidth, cardheight);
                    e.Graphics.DrawImage(_photo, photoRct);
                }

                // The photo band is reserved even when nothing was drawn: 10 + 64 + 10 leaves the
                // cursor at 84.
                CumulativeHeight += cardheight;
                CumulativeHeight += 10;

                // Heading box, 200 by 50, at y 84. After it the cursor is at 134, where the first
                // field row starts.
                Rectangle rctDetailTitle = new Rectangle(10 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, 50);
                e.Graphics.DrawString("详细资料：", fnt_max, Brushes.Black, rctDetailTitle, sf);
                CumulativeHeight += 50;

                // Values start at x 30 + 200 = 230, and icons start at NumOffsetW + 200 = 240 plus
                // the measured width, which is 10 pixels past the end of the number. With
                // NumOffsetH at 0 nothing more is added.
                int NumOffsetH = 0;
                int NumOffsetW = 40;

                // Name row. The label sits at x 30 and the value at x 230, the column every value
                // uses. nameRct_content is saved for the hover and click tests.
                if (linkInfo.name != null && linkInfo.name != "")
                {
                    Basic = true;
                    Rectangle rctName_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("姓名：", fnt_min, Brushes.Black, rctName_title, sf);

                    // The saved name rectangle is 200 pixels wide here, so a click anywhere across
                    // a present name reaches OnMouseClick. That handler raises an edit only while
                    // the name is empty.
                    nameRct_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.name, fnt_min, Brushes.Black, nameRct_content, sf);

                    CumulativeHeight += IntervalHeight;
                }
                else
                {
                    // An empty name still gets a row, showing the "<添加姓名>" placeholder.
                    Basic = true;
                    Rectangle rctName_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("姓名：", fnt_min, Brushes.Black, rctName_title, sf);

                    // The placeholder box is narrower, 110 pixels, so the hover and click area
                    // hugs the placeholder text rather than the full value column.
                    nameRct_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 110, IntervalHeight);
                    // isNameRctMove is set by OnMouseMove, so the placeholder is underlined only
                    // while the pointer is over it.
                    if (isNameRctMove)
                    {
                        e.Graphics.DrawString("<添加姓名>", fnt_min_underline, Brushes.Black, nameRct_content, sf);
                    }
                    else
                    {
                        e.Graphics.DrawString("<添加姓名>", fnt_min, Brushes.Black, nameRct_content, sf);
                    }
                    CumulativeHeight += IntervalHeight;
                }

                // Alias row. Like every optional row it takes space only when its value is
                // non-empty, and it adds IntervalHeight, 30 pixels, to the cursor.
                if (linkInfo.alias != null && linkInfo.alias != "")
                {
                    Basic = true;
                    Rectangle rctAlias_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("别名：", fnt_min, Brushes.Black, rctAlias_title, sf);

                    Rectangle rctAlias_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.alias, fnt_min, Brushes.Black, rctAlias_content, sf);

                    CumulativeHeight += IntervalHeight;
                }

                // Mobile row. If only a name came before it, the row is drawn at y 164 and the
                // cursor moves on to 194.
                if (linkInfo.Phone.MobilePhone != null && linkInfo.Phone.MobilePhone != "")
                {
                    Basic = true;
                    // The title rectangle spans the client width, but Near alignment keeps the
                    // label at x 30. The value's own rectangle starting at x 230 keeps the two
                    // from touching.
                    Rectangle rctmobilePhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("手机号码：", fnt_min, Brushes.Black, rctmobilePhone_title, sf);

                    Rectangle rctmobilePhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.MobilePhone, fnt_min, Brushes.Black, rctmobilePhone_content, sf);

                    // Measuring after drawing is fine, because the result depends only on the
                    // text, font, width limit and sf. The width limit is the client width.
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.MobilePhone, fnt_min, this.ClientRectangle.Width, sf);

                    // SMS availability is checked on every paint, so the icon appears or
                    // disappears on the next repaint after that setting changes.
                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // Worked case with no scrolling: a number measured at 95.6 pixels rounds
                        // up to 96, so the icon's x is 0 + 40 + 200 + 96 + 0 = 336. The rectangle
                        // takes the current image's size, so a hover image of another size would
                        // change the hit area on the next paint.
                        R4s_icosms_firstPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_firstPhone_sms.Width, _photo_firstPhone_sms.Height);
                        e.Graphics.DrawImage(_photo_firstPhone_sms, R4s_icosms_firstPhone);
                    }

                    CumulativeHeight += IntervalHeight;

                }

                // Landline row, the only row whose saved content rectangle is as wide as the
                // measured number itself. OnMouseMove tests that rectangle to set isMoblieMove.
                if (linkInfo.Phone.homePhone != null && linkInfo.Phone.homePhone != "")
                {
                    Basic = true;
                    Rectangle rctHomePhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("固定电话：", fnt_min, Brushes.Black, rctHomePhone_title, sf);

                    strSize = e.Graphics.MeasureString(linkInfo.Phone.homePhone, fnt_min, this.ClientRectangle.Width, sf);

                    // Math.Ceiling turns the fractional measured width into whole pixels, for
                    // example 87.2 into 88, so the rectangle never cuts off the last glyph.
                    R4s_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, (int)Math.Ceiling((double)strSize.Width), IntervalHeight);

                    e.Graphics.DrawString(linkInfo.Phone.homePhone, fnt_min, Brushes.Black, R4s_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // Same placement rule as the mobile row: the SMS icon starts 10 pixels
                        // past the end of the measured landline number.
                        R4s_icosms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_homePhone_sms.Width, _photo_homePhone_sms.Height);
                        e.Graphics.DrawImage(_photo_homePhone_sms, R4s_icosms);
                    }

                    CumulativeHeight += IntervalHeight;

                }

                // Unspecified gender hides the row completely.
                if (linkInfo.sex != EnumGender.Unspecified)
                {
                    Basic = true;
                    string sexString = String.Empty;
                    // Only Male and Female map to text. Any other value that is not Unspecified
                    // still draws a row, with an empty value.
                    if (linkInfo.sex == EnumGender.Male)
                        sexString = "男";
                    else if (linkInfo.sex == EnumGender.Female)
                        sexString = "女";
                    Rectangle rctSex_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("性别：", fnt_min, Brushes.Black, rctSex_title, sf);

                    Rectangle rctSex_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(sexString, fnt_min, Brushes.Black, rctSex_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // DateTime.MinValue stands for no birthday, so only a real date draws this row.
                if (linkInfo.birthday != DateTime.MinValue)
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("生日：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    // ToLongDateString formats with the current culture, so both the text and its
                    // width follow the user's regional settings.
                    e.Graphics.DrawString(linkInfo.birthday.ToLongDateString(), fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // IsNullOrEmpty hides the row on null and on "", the same test the explicit null
                // and "" checks make for the other fields.
                if (!string.IsNullOrEmpty(linkInfo.MemberID))
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("会员编号：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.MemberID, fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Identity number row, hidden when empty. Like every text row it is exactly one
                // IntervalHeight tall, however long the value is.
                if (!string.IsNullOrEmpty(linkInfo.IDNumber))
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("身份证号码：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.IDNumber, fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Home address row. It stays 30 pixels tall however long the address is, and text
                // that does not fit is trimmed according to sf instead of pushing later rows down.
                if (linkInfo.Address.homeAddress != null && linkInfo.Address.homeAddress != "")
                {
                    Basic = true;
                    Rectangle rctHomeAddress_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("地址：", fnt_min, Brushes.Black, rctHomeAddress_title, sf);

                    Rectangle rctHomeAddress_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.homeAddress, fnt_min, Brushes.Black, rctHomeAddress_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Personal email row. It is display only, because its rectangle is a local
                // variable and no hit area is saved.
                if (linkInfo.Email.personEmail != null && linkInfo.Email.personEmail != "")
                {
                    Basic = true;
                    Rectangle rctHomeEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("电子邮件：", fnt_min, Brushes.Black, rctHomeEmail_title, sf);

                    Rectangle rctHomeEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personEmail, fnt_min, Brushes.Black, rctHomeEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Personal website row, drawn as plain text. A click on it does nothing, because
                // nothing in OnMouseClick tests this position.
                if (linkInfo.Email.personWWW != null && linkInfo.Email.personWWW != "")
                {
                    Basic = true;
                    Rectangle rctHomeWWW_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("个人网站：", fnt_min, Brushes.Black, rctHomeWWW_title, sf);

                    Rectangle rctHomeWWW_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personWWW, fnt_min, Brushes.Black, rctHomeWWW_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Instant-messaging number row, shown only when set and not clickable.
                if (linkInfo.Email.personIm != null && linkInfo.Email.personIm != "")
                {
                    Basic = true;
                    Rectangle rctImEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("QQ号码：", fnt_min, Brushes.Black, rctImEmail_title, sf);

                    Rectangle rctImEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personIm, fnt_min, Brushes.Black, rctImEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Company name row. The department, duty and company address rows follow in that
                // order, each drawn only when set.
                if (linkInfo.Company != null && linkInfo.Company != "")
                {
                    Basic = true;
                    Rectangle rctCompany_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("单位名称：", fnt_min, Brushes.Black, rctCompany_title, sf);

                    Rectangle rctCompany_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Company, fnt_min, Brushes.Black, rctCompany_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Department row, one IntervalHeight tall, shown only when the department is
                // non-empty.
                if (linkInfo.Department != null && linkInfo.Department != "")
                {
                    Basic = true;
                    Rectangle rctDepartment_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("部门：", fnt_min, Brushes.Black, rctDepartment_title, sf);

                    Rectangle rctDepartment_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Department, fnt_min, Brushes.Black, rctDepartment_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Duty row. Rows below it move up by 30 pixels when it is empty.
                if (linkInfo.Duty != null && linkInfo.Duty != "")
                {
                    Basic = true;
                    Rectangle rctDuty_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("职位：", fnt_min, Brushes.Black, rctDuty_title, sf);

                    Rectangle rctDuty_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Duty, fnt_min, Brushes.Black, rctDuty_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Company address row. It follows the same one-row rule as the home address.
                if (linkInfo.Address.companyAddresss != null && linkInfo.Address.companyAddresss != "")
                {
                    Basic = true;
                    Rectangle rctCompanyAddress_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("单位地址：", fnt_min, Brushes.Black, rctCompanyAddress_title, sf);

                    Rectangle rctCompanyAddress_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.companyAddresss, fnt_min, Brushes.Black, rctCompanyAddress_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Business phone row. The number is measured before the title is drawn, which is
                // equivalent, since drawing does not change measurement.
                if (linkInfo.Phone.BussinsPhone != null && linkInfo.Phone.BussinsPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.BussinsPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBusPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务电话：", fnt_min, Brushes.Black, rctBusPhone_title, sf);

                    Rectangle rctBusPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.BussinsPhone, fnt_min, Brushes.Black, rctBusPhone_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // The cursor has not moved yet, so the icon shares the row's top edge with
                        // the label and number. Its x follows the mobile row's rule, 10 pixels
                        // past the number.
                        R4s_icosms_companyPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_companyPhone_sms.Width, _photo_companyPhone_sms.Height);
                        e.Graphics.DrawImage(_photo_companyPhone_sms, R4s_icosms_companyPhone);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Work email row, display only.
                if (linkInfo.Email.companyEmail != null && linkInfo.Email.companyEmail != "")
                {
                    Basic = true;
                    Rectangle rctWorkEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("工作电子邮件：", fnt_min, Brushes.Black, rctWorkEmail_title, sf);

                    Rectangle rctWorkEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.companyEmail, fnt_min, Brushes.Black, rctWorkEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Other email row, display only.
                if (linkInfo.Email.otherEmail != null && linkInfo.Email.otherEmail != "")
                {
                    Basic = true;
                    Rectangle rctOtherEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他电子邮件：", fnt_min, Brushes.Black, rctOtherEmail_title, sf);

                    Rectangle rctOtherEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.otherEmail, fnt_min, Brushes.Black, rctOtherEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // First other-address row, display only.
                if (linkInfo.Address.otherAddress1 != null && linkInfo.Address.otherAddress1 != "")
                {
                    Basic = true;
                    Rectangle rctOtherAddress1_titley = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他地址：", fnt_min, Brushes.Black, rctOtherAddress1_titley, sf);

                    Rectangle rctOtherAddress1_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.otherAddress1, fnt_min, Brushes.Black, rctOtherAddress1_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Second other-address row, directly after the first when both are set.
                if (linkInfo.Address.otherAddress2 != null && linkInfo.Address.otherAddress2 != "")
                {
                    Basic = true;
                    Rectangle rctOtherAddress2_titley = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他地址2：", fnt_min, Brushes.Black, rctOtherAddress2_titley, sf);

                    Rectangle rctOtherAddress2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.otherAddress2, fnt_min, Brushes.Black, rctOtherAddress2_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Other phone row. The number is measured, drawn, and its SMS icon is saved in
                // OtherPhone_Rct_Sms when SMS is enabled.
                if (linkInfo.Phone.OtherPhone != null && linkInfo.Phone.OtherPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.OtherPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctOtherPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他电话：", fnt_min, Brushes.Black, rctOtherPhone_title, sf);

                    Rectangle rctOtherPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.OtherPhone, fnt_min, Brushes.Black, rctOtherPhone_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        OtherPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + 30 + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, OtherPhone_Rct_Sms_photo.Width, OtherPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(OtherPhone_Rct_Sms_photo, OtherPhone_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Second business phone. It has its own icon field and hit rectangle, so its hover
                // and click stay separate from the first business phone.
                if (linkInfo.Phone.Bussinis2 != null && linkInfo.Phone.Bussinis2 != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.Bussinis2, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBussinis2_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务电话2：", fnt_min, Brushes.Black, rctBussinis2_title, sf);

                    Rectangle rctBussinis2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.Bussinis2, fnt_min, Brushes.Black, rctBussinis2_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // The x is computed from this row's own measured width, so each row's icon
                        // follows its own number, not the widest number.
                        Bussinis2_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis2_Rct_Sms_photo.Width, Bussinis2_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(Bussinis2_Rct_Sms_photo, Bussinis2_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Assist phone row. Its icon rectangles are the AssistPhone_* fields that
                // OnMouseClick tests against AssistPhone.
                if (linkInfo.Phone.AssistPhone != null && linkInfo.Phone.AssistPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.AssistPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctAssistPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("公司电话：", fnt_min, Brushes.Black, rctAssistPhone_title, sf);

                    Rectangle rctAssistPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.AssistPhone, fnt_min, Brushes.Black, rctAssistPhone_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        AssistPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, AssistPhone_Rct_Sms_photo.Width, AssistPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(AssistPhone_Rct_Sms_photo, AssistPhone_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Business fax row. A fax number gets the same SMS icon as a phone whenever SMS is
                // enabled.
                if (linkInfo.Phone.Bussinis_fax != null && linkInfo.Phone.Bussinis_fax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.Bussinis_fax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBusFax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务传真：", fnt_min, Brushes.Black, rctBusFax_title, sf);

                    Rectangle rctBusFax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.Bussinis_fax, fnt_min, Brushes.Black, rctBusFax_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        Bussinis_fax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis_fax_Rct_Sms_photo.Width, Bussinis_fax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(Bussinis_fax_Rct_Sms_photo, Bussinis_fax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Car phone row. Its icon lands in CarPhone_Rct_Sms.
                if (linkInfo.Phone.CarPhone != null && linkInfo.Phone.CarPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.CarPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctCarPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("车载电话：", fnt_min, Brushes.Black, rctCarPhone_title, sf);

                    Rectangle rctCarPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.CarPhone, fnt_min, Brushes.Black, rctCarPhone_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        CarPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, CarPhone_Rct_Sms_photo.Width, CarPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(CarPhone_Rct_Sms_photo, CarPhone_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Second home phone. It is kept apart from the landline row and its R4s_*
                // rectangles.
                if (linkInfo.Phone.HomePhone2 != null && linkInfo.Phone.HomePhone2 != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.HomePhone2, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctHomePhone2_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("家庭电话2：", fnt_min, Brushes.Black, rctHomePhone2_title, sf);

                    Rectangle rctHomePhone2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.HomePhone2, fnt_min, Brushes.Black, rctHomePhone2_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        HomePhone2_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone2_Rct_Sms_photo.Width, HomePhone2_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(HomePhone2_Rct_Sms_photo, HomePhone2_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Home fax row, with its own SMS hit rectangle, HomePhone_fax_Rct_Sms.
                if (linkInfo.Phone.HomePhone_fax != null && linkInfo.Phone.HomePhone_fax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.HomePhone_fax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctHomePhone_fax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("家庭传真：", fnt_min, Brushes.Black, rctHomePhone_fax_title, sf);

                    Rectangle rctHomePhone_fax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.HomePhone_fax, fnt_min, Brushes.Black, rctHomePhone_fax_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        HomePhone_fax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone_fax_Rct_Sms_photo.Width, HomePhone_fax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(HomePhone_fax_Rct_Sms_photo, HomePhone_fax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Other fax, the last number row, placed just before the memo block.
                if (linkInfo.Phone.OtherFax != null && linkInfo.Phone.OtherFax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.OtherFax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctOtherFax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他传真：", fnt_min, Brushes.Black, rctOtherFax_title, sf);

                    Rectangle rctOtherFax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.OtherFax, fnt_min, Brushes.Black, rctOtherFax_content, sf);

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        OtherFax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, OtherFax_Rct_Sms_photo.Width, OtherFax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(OtherFax_Rct_Sms_photo, OtherFax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                if (!Basic)
                {
                    this.Basic = true;
                    BasicRct_content = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 116, IntervalHeight);
                    if (!isBasicNull)
                        e.Graphics.DrawString("添加联系人信息", fnt_min, Brushes.Black, BasicRct_content, sf);
                    else
                        e.Graphics.DrawString("添加联系人信息", fnt_min_underline, Brushes.Black, BasicRct_content, sf);

                    CumulativeHeight += IntervalHeight;
                }


                // Memo block. Unlike the fixed rows, its height comes from measuring the wrapped
                // text, so a long memo makes the card taller.
                if (linkInfo.Memo != null && linkInfo.Memo != "")
                {
                    string totalText = linkInfo.Memo;
                    // The wrap width is the client width minus 310. At a client width of 600 the
                    // memo wraps at 290 pixels.
                    int height = this.GetCollapseheight(totalText, this.ClientRectangle.Width - 10 - 300, sf);
                    // The memo label and text start 6 pixels below the previous row. RMemos spans
                    // the full memo height, so the label is centred vertically against the text.
                    RMemos = new Rectangle(30 + AutoScrollPosition.X, 6 + 0 + CumulativeHeight + AutoScrollPosition.Y, 50, height);
                    e.Graphics.DrawString("便笺：", fnt_min, Brushes.Black, RMemos, sf);
                    Rectangle rctMemo = new Rectangle(30 + AutoScrollPosition.X + 200, 6 + 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10 - 300, height);
                    e.Graphics.DrawString(linkInfo.Memo, fnt_min, Brushes.Black, rctMemo, sf);
                    // Example: a measured height of 42 plus the 6-pixel gap moves the cursor from
                    // 400 to 448.
                    CumulativeHeight += height;
                    CumulativeHeight += 6;
                }
                // The cursor now equals the content height. As AutoScrollMinSize it sets the
                // vertical scroll range, and its width equals the client width, so no horizontal
                // range appears. At 448 in a 300-pixel-high view the content can scroll by about
                // 148 pixels.
                AutoScrollMinSize = Size.Ceiling(new SizeF(this.ClientRectangle.Width, (float)CumulativeHeight));
            }
            else
            {
                // Default layout, in the same order as the branch above. It adds a call icon
                // before each SMS icon when outbound calling is enabled.
                base.OnPaint(e);

                this.Basic = false;
                this.Extension = false;
                // Restarting at 10 here too keeps the two layouts aligned from the photo down.
                CumulativeHeight = 10;

                SizeF strSize = new SizeF();

                sf = new StringFormat(StringFormatFlags.FitBlackBox
                                       | StringFormatFlags.MeasureTrailingSpaces
                                       | StringFormatFlags.LineLimit
                                       | StringFormatFlags.NoClip);
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisWord;
                fnt_max = new Font("宋体", 18, FontStyle.Regular);
                fnt_min = new Font("宋体", 10, FontStyle.Regular);
                fnt_min_underline = new Font("宋体", 10, FontStyle.Underline);

                // Same fixed gradient as the other branch, filled before any content so later text
                // and icons draw on top.
                Rectangle rcBackground = new Rectangle(0, 0, this.Width, this.Height);

                Brush b = new LinearGradientBrush(rcBackground, BuiltInColorTable.Instance.ColorTable.ColorGradientBegin, BuiltInColorTable.Instance.ColorTable.ColorGradientEnd, 90);
                e.Graphics.FillRectangle(b, rcBackground);
                b.Dispose();

                if (_photo != null)
                {
                    // The photo takes the same position as in the other branch, offset by the
                    // scroll position.
                    photoRct = new Rectangle(10 + AutoScrollPosition.X, CumulativeHeight + AutoScrollPosition.Y, cardwidth, cardheight);
                    e.Graphics.DrawImage(_photo, photoRct);
                }

                CumulativeHeight += cardheight;
                CumulativeHeight += 10;

                Rectangle rctDetailTitle = new Rectangle(10 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, 50);
                e.Graphics.DrawString("详细资料：", fnt_max, Brushes.Black, rctDetailTitle, sf);
                // The heading brings the cursor to 134 in this branch as well.
                CumulativeHeight += 50;

                // NumOffsetH of 90 leaves room for the call icon. The call icon starts 10 pixels
                // after the number and the SMS icon 90 pixels further right.
                int NumOffsetH = 90;
                int NumOffsetW = 40;

                // Name row, identical to the other branch: a value in the column at x 230, or the
                // placeholder when the name is empty.
                if (linkInfo.name != null && linkInfo.name != "")
                {
                    Basic = true;
                    Rectangle rctName_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("姓名：", fnt_min, Brushes.Black, rctName_title, sf);

                    nameRct_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.name, fnt_min, Brushes.Black, nameRct_content, sf);

                    CumulativeHeight += IntervalHeight;
                }
                else
                {
                    // The placeholder row is added even with no name, so the name row is present
                    // in every paint.
                    Basic = true;
                    Rectangle rctName_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("姓名：", fnt_min, Brushes.Black, rctName_title, sf);

                    // The same 110-pixel hit box as in the other branch makes the placeholder a
                    // click target for the Home editor.
                    nameRct_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 110, IntervalHeight);
                    if (isNameRctMove)
                    {
                        e.Graphics.DrawString("<添加姓名>", fnt_min_underline, Brushes.Black, nameRct_content, sf);
                    }
                    else
                    {
                        e.Graphics.DrawString("<添加姓名>", fnt_min, Brushes.Black, nameRct_content, sf);
                    }
                    CumulativeHeight += IntervalHeight;
                }

                // Alias row, 200 pixels wide and not a hit target.
                if (linkInfo.alias != null && linkInfo.alias != "")
                {
                    Basic = true;
                    Rectangle rctAlias_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 100, IntervalHeight);
                    e.Graphics.DrawString("别名：", fnt_min, Brushes.Black, rctAlias_title, sf);

                    Rectangle rctAlias_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, 200, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.alias, fnt_min, Brushes.Black, rctAlias_content, sf);

                    CumulativeHeight += IntervalHeight;
                }

                // Mobile row with up to two icons. The call icon and the SMS icon are each gated
                // by their own setting.
                if (linkInfo.Phone.MobilePhone != null && linkInfo.Phone.MobilePhone != "")
                {
                    Basic = true;
                    Rectangle rctmobilePhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("手机号码：", fnt_min, Brushes.Black, rctmobilePhone_title, sf);

                    Rectangle rctmobilePhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.MobilePhone, fnt_min, Brushes.Black, rctmobilePhone_content, sf);

                    // This measured width feeds both icon positions, so both move together when
                    // the number changes.
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.MobilePhone, fnt_min, this.ClientRectangle.Width, sf);

                    // isOutboundEnabled is captured from the user data when the control is
                    // constructed. A later change to that setting does not affect a control that
                    // already exists.
                    if (isOutboundEnabled)
                    {
                        // Worked case with no scrolling and a number 96 pixels wide: the call
                        // icon's x is 40 + 200 + 96 = 336.
                        R4s_icotel_firstPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_firstPhone_tel.Width, _photo_firstPhone_tel.Height);
                        e.Graphics.DrawImage(_photo_firstPhone_tel, R4s_icotel_firstPhone);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // The SMS icon sits 90 pixels right of the call icon position, at 426 in
                        // the example above, whether or not the call icon was drawn.
                        R4s_icosms_firstPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_firstPhone_sms.Width, _photo_firstPhone_sms.Height);
                        e.Graphics.DrawImage(_photo_firstPhone_sms, R4s_icosms_firstPhone);
                    }

                    CumulativeHeight += IntervalHeight;

                }

                // Landline row. The cursor moves from 194 to 224 when the name and mobile rows
                // came before it.
                if (linkInfo.Phone.homePhone != null && linkInfo.Phone.homePhone != "")
                {
                    Basic = true;
                    Rectangle rctHomePhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("固定电话：", fnt_min, Brushes.Black, rctHomePhone_title, sf);

                    strSize = e.Graphics.MeasureString(linkInfo.Phone.homePhone, fnt_min, this.ClientRectangle.Width, sf);

                    // R4s_content is exactly as wide as the number. OnMouseMove tests this area
                    // for isMoblieMove.
                    R4s_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, (int)Math.Ceiling((double)strSize.Width), IntervalHeight);

                    e.Graphics.DrawString(linkInfo.Phone.homePhone, fnt_min, Brushes.Black, R4s_content, sf);


                    if (isOutboundEnabled)
                    {
                        // Landline call icon, saved in R4s_icotel. OnMouseClick dials homePhone
                        // when a click lands in it.
                        R4s_icotel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_homePhone_tel.Width, _photo_homePhone_tel.Height);
                        e.Graphics.DrawImage(_photo_homePhone_tel, R4s_icotel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // Landline SMS icon, saved in R4s_icosms, 90 pixels right of the call
                        // icon's x.
                        R4s_icosms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_homePhone_sms.Width, _photo_homePhone_sms.Height);
                        e.Graphics.DrawImage(_photo_homePhone_sms, R4s_icosms);
                    }

                    CumulativeHeight += IntervalHeight;

                }

                // Gender row, shown for every value except Unspecified.
                if (linkInfo.sex != EnumGender.Unspecified)
                {
                    Basic = true;
                    string sexString = String.Empty;
                    if (linkInfo.sex == EnumGender.Male)
                        sexString = "男";
                    else if (linkInfo.sex == EnumGender.Female)
                        sexString = "女";
                    Rectangle rctSex_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("性别：", fnt_min, Brushes.Black, rctSex_title, sf);

                    Rectangle rctSex_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(sexString, fnt_min, Brushes.Black, rctSex_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Birthday row, skipped for the DateTime.MinValue sentinel.
                if (linkInfo.birthday != DateTime.MinValue)
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("生日：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.birthday.ToLongDateString(), fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Member ID row, hidden on null or empty.
                if (!string.IsNullOrEmpty(linkInfo.MemberID))
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("会员编号：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.MemberID, fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Identity number row, display only.
                if (!string.IsNullOrEmpty(linkInfo.IDNumber))
                {
                    Basic = true;
                    Rectangle rctBirthday_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("身份证号码：", fnt_min, Brushes.Black, rctBirthday_title, sf);

                    Rectangle rctBirthday_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.IDNumber, fnt_min, Brushes.Black, rctBirthday_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Home address, one row tall.
                if (linkInfo.Address.homeAddress != null && linkInfo.Address.homeAddress != "")
                {
                    Basic = true;
                    Rectangle rctHomeAddress_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("地址：", fnt_min, Brushes.Black, rctHomeAddress_title, sf);

                    Rectangle rctHomeAddress_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.homeAddress, fnt_min, Brushes.Black, rctHomeAddress_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Personal email, display only.
                if (linkInfo.Email.personEmail != null && linkInfo.Email.personEmail != "")
                {
                    Basic = true;
                    Rectangle rctHomeEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("电子邮件：", fnt_min, Brushes.Black, rctHomeEmail_title, sf);

                    Rectangle rctHomeEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personEmail, fnt_min, Brushes.Black, rctHomeEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Personal website, display only.
                if (linkInfo.Email.personWWW != null && linkInfo.Email.personWWW != "")
                {
                    Basic = true;
                    Rectangle rctHomeWWW_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("个人网站：", fnt_min, Brushes.Black, rctHomeWWW_title, sf);

                    Rectangle rctHomeWWW_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personWWW, fnt_min, Brushes.Black, rctHomeWWW_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Instant-messaging number, display only.
                if (linkInfo.Email.personIm != null && linkInfo.Email.personIm != "")
                {
                    Basic = true;
                    Rectangle rctImEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("QQ号码：", fnt_min, Brushes.Black, rctImEmail_title, sf);

                    Rectangle rctImEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.personIm, fnt_min, Brushes.Black, rctImEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Company name row. It starts the company group, which keeps the same order as the
                // other branch.
                if (linkInfo.Company != null && linkInfo.Company != "")
                {
                    Basic = true;
                    Rectangle rctCompany_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("单位名称：", fnt_min, Brushes.Black, rctCompany_title, sf);

                    Rectangle rctCompany_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Company, fnt_min, Brushes.Black, rctCompany_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Department row.
                if (linkInfo.Department != null && linkInfo.Department != "")
                {
                    Basic = true;
                    Rectangle rctDepartment_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("部门：", fnt_min, Brushes.Black, rctDepartment_title, sf);

                    Rectangle rctDepartment_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Department, fnt_min, Brushes.Black, rctDepartment_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Duty row.
                if (linkInfo.Duty != null && linkInfo.Duty != "")
                {
                    Basic = true;
                    Rectangle rctDuty_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("职位：", fnt_min, Brushes.Black, rctDuty_title, sf);

                    Rectangle rctDuty_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Duty, fnt_min, Brushes.Black, rctDuty_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Company address row, one row tall.
                if (linkInfo.Address.companyAddresss != null && linkInfo.Address.companyAddresss != "")
                {
                    Basic = true;
                    Rectangle rctCompanyAddress_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("单位地址：", fnt_min, Brushes.Black, rctCompanyAddress_title, sf);

                    Rectangle rctCompanyAddress_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.companyAddresss, fnt_min, Brushes.Black, rctCompanyAddress_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Business phone row. Its call and SMS icons are placed by the same rule as the
                // mobile row, from this number's measured width.
                if (linkInfo.Phone.BussinsPhone != null && linkInfo.Phone.BussinsPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.BussinsPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBusPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务电话：", fnt_min, Brushes.Black, rctBusPhone_title, sf);

                    Rectangle rctBusPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.BussinsPhone, fnt_min, Brushes.Black, rctBusPhone_content, sf);

                    if (isOutboundEnabled)
                    {
                        // R4s_icotel_companyPhone is the hit area for which OnMouseClick dials
                        // BussinsPhone.
                        R4s_icotel_companyPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_companyPhone_tel.Width, _photo_companyPhone_tel.Height);
                        e.Graphics.DrawImage(_photo_companyPhone_tel, R4s_icotel_companyPhone);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        // Business phone SMS icon, 90 pixels right of its call icon's x.
                        R4s_icosms_companyPhone = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, _photo_companyPhone_sms.Width, _photo_companyPhone_sms.Height);
                        e.Graphics.DrawImage(_photo_companyPhone_sms, R4s_icosms_companyPhone);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Work email row.
                if (linkInfo.Email.companyEmail != null && linkInfo.Email.companyEmail != "")
                {
                    Basic = true;
                    Rectangle rctWorkEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("工作电子邮件：", fnt_min, Brushes.Black, rctWorkEmail_title, sf);

                    Rectangle rctWorkEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.companyEmail, fnt_min, Brushes.Black, rctWorkEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Other email row.
                if (linkInfo.Email.otherEmail != null && linkInfo.Email.otherEmail != "")
                {
                    Basic = true;
                    Rectangle rctOtherEmail_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他电子邮件：", fnt_min, Brushes.Black, rctOtherEmail_title, sf);

                    Rectangle rctOtherEmail_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Email.otherEmail, fnt_min, Brushes.Black, rctOtherEmail_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // First other address.
                if (linkInfo.Address.otherAddress1 != null && linkInfo.Address.otherAddress1 != "")
                {
                    Basic = true;
                    Rectangle rctOtherAddress1_titley = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他地址：", fnt_min, Brushes.Black, rctOtherAddress1_titley, sf);

                    Rectangle rctOtherAddress1_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.otherAddress1, fnt_min, Brushes.Black, rctOtherAddress1_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Second other address.
                if (linkInfo.Address.otherAddress2 != null && linkInfo.Address.otherAddress2 != "")
                {
                    Basic = true;
                    Rectangle rctOtherAddress2_titley = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他地址2：", fnt_min, Brushes.Black, rctOtherAddress2_titley, sf);

                    Rectangle rctOtherAddress2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Address.otherAddress2, fnt_min, Brushes.Black, rctOtherAddress2_content, sf);
                    CumulativeHeight += IntervalHeight;
                }

                // Other phone row. Its hit areas are OtherPhone_Rct_Tel and OtherPhone_Rct_Sms,
                // which OnMouseClick tests against OtherPhone.
                if (linkInfo.Phone.OtherPhone != null && linkInfo.Phone.OtherPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.OtherPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctOtherPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他电话：", fnt_min, Brushes.Black, rctOtherPhone_title, sf);

                    Rectangle rctOtherPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.OtherPhone, fnt_min, Brushes.Black, rctOtherPhone_content, sf);

                    if (isOutboundEnabled)
                    {
                        OtherPhone_Rct_Tel = new Rectangle(AutoScrollPosition.X + 30 + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, OtherPhone_Rct_Tel_photo.Width, OtherPhone_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(OtherPhone_Rct_Tel_photo, OtherPhone_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        OtherPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + 30 + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, OtherPhone_Rct_Sms_photo.Width, OtherPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(OtherPhone_Rct_Sms_photo, OtherPhone_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Second business phone with its own call and SMS rectangles.
                if (linkInfo.Phone.Bussinis2 != null && linkInfo.Phone.Bussinis2 != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.Bussinis2, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBussinis2_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务电话2：", fnt_min, Brushes.Black, rctBussinis2_title, sf);

                    Rectangle rctBussinis2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.Bussinis2, fnt_min, Brushes.Black, rctBussinis2_content, sf);

                    if (isOutboundEnabled)
                    {
                        // Bussinis2_Rct_Tel is set only while outbound calling is enabled.
                        // Otherwise it keeps its earlier value, which starts as an empty
                        // rectangle.
                        Bussinis2_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis2_Rct_Tel_photo.Width, Bussinis2_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(Bussinis2_Rct_Tel_photo, Bussinis2_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        Bussinis2_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis2_Rct_Sms_photo.Width, Bussinis2_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(Bussinis2_Rct_Sms_photo, Bussinis2_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Assist phone row. Its call image field is AssistPhone_Tel_photo, while the
                // rectangle field is AssistPhone_Rct_Tel.
                if (linkInfo.Phone.AssistPhone != null && linkInfo.Phone.AssistPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.AssistPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctAssistPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("公司电话：", fnt_min, Brushes.Black, rctAssistPhone_title, sf);

                    Rectangle rctAssistPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.AssistPhone, fnt_min, Brushes.Black, rctAssistPhone_content, sf);

                    if (isOutboundEnabled)
                    {
                        AssistPhone_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, AssistPhone_Tel_photo.Width, AssistPhone_Tel_photo.Height);
                        e.Graphics.DrawImage(AssistPhone_Tel_photo, AssistPhone_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        AssistPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, AssistPhone_Rct_Sms_photo.Width, AssistPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(AssistPhone_Rct_Sms_photo, AssistPhone_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Business fax row. It gets a call icon and an SMS icon like any phone number.
                if (linkInfo.Phone.Bussinis_fax != null && linkInfo.Phone.Bussinis_fax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.Bussinis_fax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctBusFax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("商务传真：", fnt_min, Brushes.Black, rctBusFax_title, sf);

                    Rectangle rctBusFax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.Bussinis_fax, fnt_min, Brushes.Black, rctBusFax_content, sf);

                    if (isOutboundEnabled)
                    {
                        Bussinis_fax_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis_fax_Rct_Tel_photo.Width, Bussinis_fax_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(Bussinis_fax_Rct_Tel_photo, Bussinis_fax_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        Bussinis_fax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, Bussinis_fax_Rct_Sms_photo.Width, Bussinis_fax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(Bussinis_fax_Rct_Sms_photo, Bussinis_fax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Car phone row.
                if (linkInfo.Phone.CarPhone != null && linkInfo.Phone.CarPhone != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.CarPhone, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctCarPhone_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("车载电话：", fnt_min, Brushes.Black, rctCarPhone_title, sf);

                    Rectangle rctCarPhone_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.CarPhone, fnt_min, Brushes.Black, rctCarPhone_content, sf);

                    if (isOutboundEnabled)
                    {
                        CarPhone_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, CarPhone_Rct_Tel_photo.Width, CarPhone_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(CarPhone_Rct_Tel_photo, CarPhone_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        CarPhone_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, CarPhone_Rct_Sms_photo.Width, CarPhone_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(CarPhone_Rct_Sms_photo, CarPhone_Rct_Sms);
                    }
                    CumulativeHeight += IntervalHeight;
                }

                // Second home phone row.
                if (linkInfo.Phone.HomePhone2 != null && linkInfo.Phone.HomePhone2 != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.HomePhone2, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctHomePhone2_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("家庭电话2：", fnt_min, Brushes.Black, rctHomePhone2_title, sf);

                    Rectangle rctHomePhone2_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.HomePhone2, fnt_min, Brushes.Black, rctHomePhone2_content, sf);

                    if (isOutboundEnabled)
                    {
                        HomePhone2_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone2_Rct_Tel_photo.Width, HomePhone2_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(HomePhone2_Rct_Tel_photo, HomePhone2_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        HomePhone2_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone2_Rct_Sms_photo.Width, HomePhone2_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(HomePhone2_Rct_Sms_photo, HomePhone2_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Home fax row.
                if (linkInfo.Phone.HomePhone_fax != null && linkInfo.Phone.HomePhone_fax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.HomePhone_fax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctHomePhone_fax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("家庭传真：", fnt_min, Brushes.Black, rctHomePhone_fax_title, sf);

                    Rectangle rctHomePhone_fax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.HomePhone_fax, fnt_min, Brushes.Black, rctHomePhone_fax_content, sf);

                    if (isOutboundEnabled)
                    {
                        HomePhone_fax_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone_fax_Rct_Tel_photo.Width, HomePhone_fax_Rct_Tel_photo.Height);
                        e.Graphics.DrawImage(HomePhone_fax_Rct_Tel_photo, HomePhone_fax_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        HomePhone_fax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, HomePhone_fax_Rct_Sms_photo.Width, HomePhone_fax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(HomePhone_fax_Rct_Sms_photo, HomePhone_fax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                // Other fax row. Its call image field is OtherFax_Tel_photo and its rectangle is
                // OtherFax_Rct_Tel.
                if (linkInfo.Phone.OtherFax != null && linkInfo.Phone.OtherFax != "")
                {
                    Basic = true;
                    strSize = e.Graphics.MeasureString(linkInfo.Phone.OtherFax, fnt_min, this.ClientRectangle.Width, sf);
                    Rectangle rctOtherFax_title = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString("其他传真：", fnt_min, Brushes.Black, rctOtherFax_title, sf);

                    Rectangle rctOtherFax_content = new Rectangle(30 + AutoScrollPosition.X + 200, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
                    e.Graphics.DrawString(linkInfo.Phone.OtherFax, fnt_min, Brushes.Black, rctOtherFax_content, sf);

                    if (isOutboundEnabled)
                    {
                        OtherFax_Rct_Tel = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width), 0 + CumulativeHeight + AutoScrollPosition.Y, OtherFax_Tel_photo.Width, OtherFax_Tel_photo.Height);
                        e.Graphics.DrawImage(OtherFax_Tel_photo, OtherFax_Rct_Tel);
                    }

                    if (SMSApplication.SmsManager.SmsManager.IsEnableSms)
                    {
                        OtherFax_Rct_Sms = new Rectangle(AutoScrollPosition.X + NumOffsetW + 200 + (int)Math.Ceiling((double)strSize.Width) + NumOffsetH, 0 + CumulativeHeight + AutoScrollPosition.Y, OtherFax_Rct_Sms_photo.Width, OtherFax_Rct_Sms_photo.Height);
                        e.Graphics.DrawImage(OtherFax_Rct_Sms_photo, OtherFax_Rct_Sms);
                    }

                    CumulativeHeight += IntervalHeight;
                }

                if (!Basic)
                {
                    this.Basic = true;
                    BasicRct_content = new Rectangle(30 + AutoScrollPosition.X, 0 + CumulativeHeight + AutoScrollPosition.Y, 116, IntervalHeight);
                    if (!isBasicNull)
                        e.Graphics.DrawString("添加联系人信息", fnt_min, Brushes.Black, BasicRct_content, sf);
                    else
                        e.Graphics.DrawString("添加联系人信息", fnt_min_underline, Brushes.Black, BasicRct_content, sf);

                    CumulativeHeight += IntervalHeight;
                }


                // Memo block, as in the other branch: the height is measured from the wrapped text
                // and the cursor advances by that height plus 6.
                if (linkInfo.Memo != null && linkInfo.Memo != "")
                {
                    string totalText = linkInfo.Memo;
                    // Wraps at the client width minus 310 pixels, for example 290 in a
                    // 600-pixel-wide view.
                    int height = this.GetCollapseheight(totalText, this.ClientRectangle.Width - 10 - 300, sf);
                    RMemos = new Rectangle(30 + AutoScrollPosition.X, 6 + 0 + CumulativeHeight + AutoScrollPosition.Y, 50, height);
                    e.Graphics.DrawString("便笺：", fnt_min, Brushes.Black, RMemos, sf);
                    Rectangle rctMemo = new Rectangle(30 + AutoScrollPosition.X + 200, 6 + 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10 - 300, height);
                    e.Graphics.DrawString(linkInfo.Memo, fnt_min, Brushes.Black, rctMemo, sf);
                    CumulativeHeight += height;
                    CumulativeHeight += 6;
                }
                // Publishes the final cursor as the scroll range; the width equals the client
                // width, so only vertical scrolling is offered.
                AutoScrollMinSize = Size.Ceiling(new SizeF(this.ClientRectangle.Width, (float)CumulativeHeight));
            }
        }

        /// <summary>
        /// Joins the contact's tag names into one line, draws it in the value column at the current
        /// cursor height and advances the cursor by one row. It reads fnt_min, sf and
        /// CumulativeHeight, so its output only makes sense during a paint, after those are set.
        /// </summary>
        private void DrawTags(PaintEventArgs e)
        {
            string TagString = "";
            // Tag text starts in the same x column as all values: 230 plus the horizontal scroll
            // offset.
            CumulativeWeight = AutoScrollPosition.X + 30 + 200;
            // When Tags is null the string stays empty, but the row is still drawn and still takes
            // 30 pixels.
            if (linkInfo.Tags != null)
            {
                // Each name is followed by ";", so tags "A" and "B" give "A;B;" with a trailing
                // separator.
                for (int i = 0; i < linkInfo.Tags.Count; i++)
                {
                    TagItem tag = linkInfo.Tags[i];
                    TagString += tag.Name;
                    TagString += ";";
                }
            }
            // The tag text shares the single-row rule: a long list is trimmed by sf rather than
            // wrapped onto extra rows.
            Rectangle rctTags_content = new Rectangle(CumulativeWeight, 0 + CumulativeHeight + AutoScrollPosition.Y, this.ClientRectangle.Width - 10, IntervalHeight);
            e.Graphics.DrawString(TagString, fnt_min, Brushes.Black, rctTags_content, sf);
            CumulativeHeight += IntervalHeight;
        }

        /// <summary>
        /// Returns the height in pixels that text needs when wrapped to width with fnt_min and the
        /// given format, rounded up to whole pixels. OnPaint calls it to size the memo block before
        /// drawing.
        /// </summary>
        private int GetCollapseheight(string text, int width, StringFormat sf)
        {
            const float rWidth = int.MaxValue;
            const float rHeight = int.MaxValue;
            int height;
            SizeF size = new SizeF(rWidth, rHeight);
            SizeF strInfSize = new SizeF();
            sf = new StringFormat(sf);
            // Measuring needs a Graphics and this method is not handed the paint one, so it
            // creates its own for the control. The using block releases it.
            using (Graphics g = this.CreateGraphics())
            {
                // The int width is a wrap limit. The measured width stays within it, and the
                // height grows with each wrapped line.
                strInfSize = g.MeasureString(text, fnt_min, width, sf);
            }
            // Disposes the copy made above, so the format OnPaint passes in stays usable.
            sf.Dispose();
            // Rounding up keeps the memo rectangle from cutting off the last line: a measured 41.3
            // becomes 42.
            height = (int)Math.Ceiling((double)strInfSize.Height);
            return height;
        }

        /// <summary>
        /// Recomputes every hover state from the pointer position against the rectangles of the
        /// last paint, then requests a repaint so the changed images and underlines appear. Each
        /// test sets its state both ways, so leaving an area clears it on the next move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {

            base.OnMouseMove(e);
            bool isPhotoMove = false;
            // The photo has no hover image. While the pointer is outside it, _photo is reloaded
            // from linkInfo, which also picks up a picture changed through
            // complexPopup_UpdateTags.
            isPhotoMove = photoRct.Contains(e.Location);
            if (!isPhotoMove)
            {
                // Uses the same fallback as LoadData, so a contact without a picture keeps the
                // placeholder.
                if (linkInfo.image != null)
                    _photo = linkInfo.image;
                else
                    _photo = Properties.Resources.Contact_NoExist;
            }

            // Rectangles for icons that were never drawn are still the default empty rectangle,
            // and its Contains returns false. Undrawn icons therefore never enter hover state.
            if (R4s_icotel_firstPhone.Contains(e.Location))
            {
                _photo_firstPhone_tel = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                _photo_firstPhone_tel = Properties.Resources.Make_Call;
            }

            // Landline call icon hover. Each icon is tested on its own, so only the icon under the
            // pointer switches to the hover image.
            if (R4s_icotel.Contains(e.Location))
            {
                _photo_homePhone_tel = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                _photo_homePhone_tel = Properties.Resources.Make_Call;
            }

            // Business phone call icon hover.
            if (R4s_icotel_companyPhone.Contains(e.Location))
            {
                _photo_companyPhone_tel = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                _photo_companyPhone_tel = Properties.Resources.Make_Call;
            }

            // Other phone call icon hover.
            if (OtherPhone_Rct_Tel.Contains(e.Location))
            {
                OtherPhone_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                OtherPhone_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Second business phone call icon hover.
            if (Bussinis2_Rct_Tel.Contains(e.Location))
            {
                Bussinis2_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                Bussinis2_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Assist phone call icon hover. It writes AssistPhone_Tel_photo, the image field
            // OnPaint draws for that icon.
            if (AssistPhone_Rct_Tel.Contains(e.Location))
            {
                AssistPhone_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                AssistPhone_Tel_photo = Properties.Resources.Make_Call;
            }

            // Business fax call icon hover.
            if (Bussinis_fax_Rct_Tel.Contains(e.Location))
            {
                Bussinis_fax_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                Bussinis_fax_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Car phone call icon hover.
            if (CarPhone_Rct_Tel.Contains(e.Location))
            {
                CarPhone_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                CarPhone_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Second home phone call icon hover.
            if (HomePhone2_Rct_Tel.Contains(e.Location))
            {
                HomePhone2_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                HomePhone2_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Home fax call icon hover.
            if (HomePhone_fax_Rct_Tel.Contains(e.Location))
            {
                HomePhone_fax_Rct_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                HomePhone_fax_Rct_Tel_photo = Properties.Resources.Make_Call;
            }

            // Other fax call icon hover, writing OtherFax_Tel_photo.
            if (OtherFax_Rct_Tel.Contains(e.Location))
            {
                OtherFax_Tel_photo = Properties.Resources.Make_Call_Hover;
            }
            else
            {
                OtherFax_Tel_photo = Properties.Resources.Make_Call;
            }

            // The SMS icons follow the same pattern with the Send_SMS resources, starting with the
            // mobile number.
            if (R4s_icosms_firstPhone.Contains(e.Location))
            {
                _photo_firstPhone_sms = Properties.Resources.Send_SMS_Hover;

            }
            else
            {
                _photo_firstPhone_sms = Properties.Resources.Send_SMS;
            }

            // Landline SMS icon hover.
            if (R4s_icosms.Contains(e.Location))
            {
                _photo_homePhone_sms = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                _photo_homePhone_sms = Properties.Resources.Send_SMS;
            }

            // Business phone SMS icon hover.
            if (R4s_icosms_companyPhone.Contains(e.Location))
            {
                _photo_companyPhone_sms = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                _photo_companyPhone_sms = Properties.Resources.Send_SMS;
            }

            // Other phone SMS icon hover.
            if (OtherPhone_Rct_Sms.Contains(e.Location))
            {
                OtherPhone_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                OtherPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Second business phone SMS icon hover.
            if (Bussinis2_Rct_Sms.Contains(e.Location))
            {
                Bussinis2_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                Bussinis2_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Assist phone SMS icon hover.
            if (AssistPhone_Rct_Sms.Contains(e.Location))
            {
                AssistPhone_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                AssistPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Business fax SMS icon hover.
            if (Bussinis_fax_Rct_Sms.Contains(e.Location))
            {
                Bussinis_fax_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                Bussinis_fax_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Car phone SMS icon hover.
            if (CarPhone_Rct_Sms.Contains(e.Location))
            {
                CarPhone_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                CarPhone_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Second home phone SMS icon hover.
            if (HomePhone2_Rct_Sms.Contains(e.Location))
            {
                HomePhone2_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                HomePhone2_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Home fax SMS icon hover.
            if (HomePhone_fax_Rct_Sms.Contains(e.Location))
            {
                HomePhone_fax_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                HomePhone_fax_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Other fax SMS icon hover.
            if (OtherFax_Rct_Sms.Contains(e.Location))
            {
                OtherFax_Rct_Sms_photo = Properties.Resources.Send_SMS_Hover;
            }
            else
            {
                OtherFax_Rct_Sms_photo = Properties.Resources.Send_SMS;
            }

            // Controls the underline of the "<添加姓名>" placeholder on the next paint.
            if (nameRct_content.Contains(e.Location))
            {
                isNameRctMove = true;
            }
            else
            {
                isNameRctMove = false;
            }

            // isMoblieMove follows the landline number text, whose rectangle is as wide as the
            // number.
            if (R4s_content.Contains(e.Location))
            {
                isMoblieMove = true;
            }
            else
            {
                isMoblieMove = false;
            }

            // Tracks the memo label area. RMemos keeps its last painted position when the current
            // contact has no memo.
            if (RMemos.Contains(e.Location))
            {
                isMemoMove = true;
            }
            else
            {
                isMemoMove = false;
            }

            if (RTags.Contains(e.Location))
            {
                isTagesMove = true;
            }
            else
            {
                isTagesMove = false;
            }

            if (BasicRct_content.Contains(e.Location))
            {
                isBasicNull = true;
            }
            else
            {
                isBasicNull = false;
            }

            if (ExtensionRct_content.Contains(e.Location))
            {
                isExtensionNull = true;
            }
            else
            {
                isExtensionNull = false;
            }

            // One invalidation per mouse move, so the card repaints as the pointer moves. The new
            // hover images take effect only in that repaint.
            Invalidate();
        }

        /// <summary>
        /// Handles left and middle clicks against the rectangles saved by the last paint. For each
        /// number the call icon is tested before the SMS icon, so at most one action fires per
        /// number. The photo and name tests run after all the number tests.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Right clicks are ignored entirely, including on the photo and the name.
            if (e.Button == MouseButtons.Right)
                return;

            // The number must also be non-empty, because the rectangle keeps its last painted
            // position even when the current contact has no such number.
            if (R4s_icotel_firstPhone.Contains(e.Location) && linkInfo.Phone.MobilePhone != null && linkInfo.Phone.MobilePhone != "")
            {
                // DailNumber takes the name, number and Id in that order.
                DailNumber(linkInfo.name, linkInfo.Phone.MobilePhone, linkInfo.Id);
            }
            else if (R4s_icosms_firstPhone.Contains(e.Location) && linkInfo.Phone.MobilePhone != null && linkInfo.Phone.MobilePhone != "")
            {
                // SendSms takes the number, content, Id and name in that order. Content is always
                // empty here, so the SMS form opens with no text.
                SendSms(linkInfo.Phone.MobilePhone, "", linkInfo.Id, linkInfo.name);
            }

            // Landline: dial on the call icon, otherwise SMS on the SMS icon.
            if (R4s_icotel.Contains(e.Location) && linkInfo.Phone.homePhone != null && linkInfo.Phone.homePhone != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.homePhone, linkInfo.Id);
            }
            else if (R4s_icosms.Contains(e.Location) && linkInfo.Phone.homePhone != null && linkInfo.Phone.homePhone != "")
            {
                SendSms(linkInfo.Phone.homePhone, "", linkInfo.Id, linkInfo.name);
            }

            // Business phone, using the company-phone rectangles.
            if (R4s_icotel_companyPhone.Contains(e.Location) && linkInfo.Phone.BussinsPhone != null && linkInfo.Phone.BussinsPhone != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.BussinsPhone, linkInfo.Id);
            }
            else if (R4s_icosms_companyPhone.Contains(e.Location) && linkInfo.Phone.BussinsPhone != null && linkInfo.Phone.BussinsPhone != "")
            {
                SendSms(linkInfo.Phone.BussinsPhone, "", linkInfo.Id, linkInfo.name);
            }

            // Other phone.
            if (OtherPhone_Rct_Tel.Contains(e.Location) && linkInfo.Phone.OtherPhone != null && linkInfo.Phone.OtherPhone != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.OtherPhone, linkInfo.Id);
            }
            else if (OtherPhone_Rct_Sms.Contains(e.Location) && linkInfo.Phone.OtherPhone != null && linkInfo.Phone.OtherPhone != "")
            {
                SendSms(linkInfo.Phone.OtherPhone, "", linkInfo.Id, linkInfo.name);
            }

            // Second business phone.
            if (Bussinis2_Rct_Tel.Contains(e.Location) && linkInfo.Phone.Bussinis2 != null && linkInfo.Phone.Bussinis2 != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.Bussinis2, linkInfo.Id);
            }
            else if (Bussinis2_Rct_Sms.Contains(e.Location) && linkInfo.Phone.Bussinis2 != null && linkInfo.Phone.Bussinis2 != "")
            {
                SendSms(linkInfo.Phone.Bussinis2, "", linkInfo.Id, linkInfo.name);
            }

            // Assist phone.
            if (AssistPhone_Rct_Tel.Contains(e.Location) && linkInfo.Phone.AssistPhone != null && linkInfo.Phone.AssistPhone != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.AssistPhone, linkInfo.Id);
            }
            else if (AssistPhone_Rct_Sms.Contains(e.Location) && linkInfo.Phone.AssistPhone != null && linkInfo.Phone.AssistPhone != "")
            {
                SendSms(linkInfo.Phone.AssistPhone, "", linkInfo.Id, linkInfo.name);
            }

            // Business fax, dialled or messaged like any phone number.
            if (Bussinis_fax_Rct_Tel.Contains(e.Location) && linkInfo.Phone.Bussinis_fax != null && linkInfo.Phone.Bussinis_fax != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.Bussinis_fax, linkInfo.Id);
            }
            else if (Bussinis_fax_Rct_Sms.Contains(e.Location) && linkInfo.Phone.Bussinis_fax != null && linkInfo.Phone.Bussinis_fax != "")
            {
                SendSms(linkInfo.Phone.Bussinis_fax, "", linkInfo.Id, linkInfo.name);
            }

            // Car phone.
            if (CarPhone_Rct_Tel.Contains(e.Location) && linkInfo.Phone.CarPhone != null && linkInfo.Phone.CarPhone != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.CarPhone, linkInfo.Id);
            }
            else if (CarPhone_Rct_Sms.Contains(e.Location) && linkInfo.Phone.CarPhone != null && linkInfo.Phone.CarPhone != "")
            {
                SendSms(linkInfo.Phone.CarPhone, "", linkInfo.Id, linkInfo.name);
            }

            // Second home phone.
            if (HomePhone2_Rct_Tel.Contains(e.Location) && linkInfo.Phone.HomePhone2 != null && linkInfo.Phone.HomePhone2 != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.HomePhone2, linkInfo.Id);
            }
            else if (HomePhone2_Rct_Sms.Contains(e.Location) && linkInfo.Phone.HomePhone2 != null && linkInfo.Phone.HomePhone2 != "")
            {
                SendSms(linkInfo.Phone.HomePhone2, "", linkInfo.Id, linkInfo.name);
            }

            // Home fax.
            if (HomePhone_fax_Rct_Tel.Contains(e.Location) && linkInfo.Phone.HomePhone_fax != null && linkInfo.Phone.HomePhone_fax != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.HomePhone_fax, linkInfo.Id);
            }
            else if (HomePhone_fax_Rct_Sms.Contains(e.Location) && linkInfo.Phone.HomePhone_fax != null && linkInfo.Phone.HomePhone_fax != "")
            {
                SendSms(linkInfo.Phone.HomePhone_fax, "", linkInfo.Id, linkInfo.name);
            }

            // Other fax. This chain's else branches go on to two more links, so those links are
            // tested only when the click missed both OtherFax icons.
            if (OtherFax_Rct_Tel.Contains(e.Location) && linkInfo.Phone.OtherFax != null && linkInfo.Phone.OtherFax != "")
            {
                DailNumber(linkInfo.name, linkInfo.Phone.OtherFax, linkInfo.Id);
            }
            else if (OtherFax_Rct_Sms.Contains(e.Location) && linkInfo.Phone.OtherFax != null && linkInfo.Phone.OtherFax != "")
            {
                SendSms(linkInfo.Phone.OtherFax, "", linkInfo.Id, linkInfo.name);
            }
            else if (BasicRct_content.Contains(e.Location) && !Basic)
            {
                if (EditClick != null) EditClick(this, linkInfo.Id, ContactEdit.EditSelectType.Home);
            }
            else if (ExtensionRct_content.Contains(e.Location) && !Extension)
            {
                if (EditClick != null) EditClick(this, linkInfo.Id, ContactEdit.EditSelectType.Company);
            }

            // A click on the photo asks for the Home editor. The photo sits above the heading and
            // never overlaps a field row.
            if (photoRct.Contains(e.Location))
            {
                if (EditClick != null) EditClick(this, linkInfo.Id, ContactEdit.EditSelectType.Home);
            }

            // The name area raises an edit only while it shows the placeholder; clicking a present
            // name does nothing.
            if (nameRct_content.Contains(e.Location))
            {
                if (EditClick != null && string.IsNullOrEmpty(linkInfo.name))
                    EditClick(this, linkInfo.Id, ContactEdit.EditSelectType.Home);
            }
        }

        /// <summary>
        /// 打电话
        /// </summary>
        /// <param name="phoneNumber">号码</param>
        /// <param name="linkmanID">联系人编号</param>
        void DailNumber(string linkmanName, string phoneNumber, string linkmanID)
        {
            // Hands dialling to the shared call manager. This control keeps no call state of its
            // own.
            Service.CallManagerForMultipleChannel.Instance.StartDail(linkmanName, phoneNumber, linkmanID);
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="phoneNumber">号码</param>
        /// <param name="linkmanID">联系人编号</param>
        void SendSms(string phoneNumber, string content, string linkmanID, string linkmanName)
        {
            // Asks the shared controller to show the send form for a Normal class message. This
            // control sends nothing itself.
            NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(phoneNumber, content, linkmanID, linkmanName, SMSApplication.SmsManager.SmsClass.Normal);
        }

        /// <summary>
        /// Takes an updated contact from a popup. UpdateTags subscribers get the contact's Id
        /// first, then the card switches to param and repaints. Unlike LoadData it leaves _photo
        /// alone; OnMouseMove reloads the photo from the new contact once the pointer moves outside
        /// it.
        /// </summary>
        void complexPopup_UpdateTags(object sender, ContactEdit.ContactPerson param)
        {
            if (UpdateTags != null) UpdateTags(this, param.Id);
            // The new contact is shown only from the repaint onward, and its rectangles are
            // rebuilt in that paint.
            linkInfo = param;
            Invalidate();
        }

        /// <summary>
        /// 重写形状变化响应，可以控制客户端的改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Layout depends on the client width, so a size change invalidates. Pending
            // invalidations merge, so this and OnResize together still cause one repaint.
            base.OnSizeChanged(e);
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            // Invalidates on resize as well, so the row widths and the memo wrap width are
            // recomputed from the new client width.
            base.OnResize(e);
            this.Invalidate();
        }
    }
}
