/*
 * Serves every image and the icon as a freshly drawn solid bitmap. Each getter passes its own
 * width and height to Blank, and the compiler fills Blank's name parameter with the getter's
 * property name, which alone decides the colour. Nothing is cached, so the caller owns each
 * returned Bitmap or Icon and should dispose it, and a large image costs a full allocation on
 * every read. Renaming a property can change its colour, because the colour comes from words
 * inside the name.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace NSuite.Properties
{
    /// <summary>
    /// The images and the icon of NSuite. The original pictures are not available, so each one is a
    /// blank placeholder: a plain bitmap of the size the forms lay out for it, in a flat colour
    /// (darker for the pressed state of a button, lighter for hover, grey when disabled). Like a
    /// designer resource class, every get returns a new object.
    /// </summary>
    internal static class Resources
    {
        #region Placeholders

        /// <summary>
        /// A width x height bitmap filled with the colour that the state in its name implies.
        /// </summary>
        private static Bitmap Blank(int width, int height, [CallerMemberName] string name = "")
        {
            // The base colour stays for any name without a state word, so Logo_QuaroLix and
            // Create_TemplateType_Normal both come out as (200, 208, 220). The checks below run in
            // order and stop at the first match, so a name holding both a press word and a hover
            // word gets the press colour.
            Color color = Color.FromArgb(200, 208, 220);
            // Matching is ordinal and case-sensitive. hangupPress and Button_Down_Pressed both
            // contain Press and get (110, 140, 190), as does Main_PhoneService_HighLight. A name
            // spelled with a lower-case "pressed" would fall through to the base colour.
            if (name.Contains("Press") || name.Contains("HighLight"))
            {
                color = Color.FromArgb(110, 140, 190);
            }
            else if (name.Contains("Hover") || name.Contains("Over"))
            {
                // Reached only when there is no press word: hangupOver matches Over and
                // Make_Call_Hover matches Hover, and both get (160, 190, 230).
                color = Color.FromArgb(160, 190, 230);
            }
            else if (name.Contains("Disable") || name.Contains("Disactive"))
            {
                // Main_QQService_Disable matches Disable and PhoneService_MakeCall_Disactive
                // matches Disactive, and both get the light grey (225, 225, 225). Disable is also
                // found inside a longer word such as Disabled.
                color = Color.FromArgb(225, 225, 225);
            }
            // GDI+ rejects a zero or negative width or height with an ArgumentException, so every
            // size passed here must be at least 1. The narrowest image, Main_Line, is 1 x 51.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Clear sets every pixel to the chosen colour at full opacity, since FromArgb with
                // three values uses alpha 255, so no part of the bitmap is transparent.
                g.Clear(color);
            }
            // The Graphics is already disposed at this point, and the bitmap itself passes to the
            // caller.
            return bitmap;
        }

        /// <summary>
        /// A 32 x 32 icon in the window colour.
        /// </summary>
        internal static Icon Logo_QuaroLix
        {
            get
            {
                // The 32 x 32 bitmap gets the base colour, because Logo_QuaroLix holds no state
                // word. The bitmap is disposed when the using block ends, after the icon handle
                // has been made from it.
                using (Bitmap bitmap = Blank(32, 32))
                {
                    // GetHicon builds a separate icon handle from the bitmap's pixels, so the
                    // returned icon does not depend on the bitmap that the using block disposes.
                    // Clone gives the caller an Icon object of its own.
                    return (Icon)Icon.FromHandle(bitmap.GetHicon()).Clone();
                }
            }
        }

        #endregion

        #region Images

        /// <summary>
        /// At 1440 x 187 pixels and 4 bytes per pixel, each read allocates 1440 × 187 × 4 =
        /// 1,077,120 bytes, about 1 MB, in the base colour. Only KD_BG is larger.
        /// </summary>
        internal static Bitmap _1440 { get { return Blank(1440, 187); } }
        internal static Bitmap Add { get { return Blank(21, 17); } }
        internal static Bitmap add1 { get { return Blank(16, 16); } }
        internal static Bitmap all { get { return Blank(16, 16); } }
        internal static Bitmap all1 { get { return Blank(16, 16); } }
        internal static Bitmap all2 { get { return Blank(16, 16); } }
        internal static Bitmap all_message { get { return Blank(16, 16); } }
        internal static Bitmap allcall { get { return Blank(16, 16); } }
        /// <summary>
        /// AppICO_QuaroLix is a 48 x 20 bitmap, not an icon; Logo_QuaroLix is the one property here
        /// that returns an Icon.
        /// </summary>
        internal static Bitmap AppICO_QuaroLix { get { return Blank(48, 20); } }
        internal static Bitmap Array { get { return Blank(16, 16); } }
        internal static Bitmap arrow1 { get { return Blank(16, 16); } }
        internal static Bitmap arrow3 { get { return Blank(10, 11); } }
        internal static Bitmap back { get { return Blank(16, 16); } }
        /// <summary>
        /// 1020 x 74 at 4 bytes per pixel is 301,920 bytes per read. banner1 holds no state word,
        /// so it takes the base colour.
        /// </summary>
        internal static Bitmap banner1 { get { return Blank(1020, 74); } }
        internal static Bitmap Bell { get { return Blank(16, 16); } }
        internal static Bitmap bj { get { return Blank(466, 31); } }
        internal static Bitmap bj1 { get { return Blank(400, 74); } }
        internal static Bitmap boss_massage { get { return Blank(16, 16); } }
        /// <summary>
        /// These four 15 x 20 images pair by state. The two Hover names get (160, 190, 230) and the
        /// two Pressed names get (110, 140, 190), whether Up or Down.
        /// </summary>
        internal static Bitmap Button_Down_Hover { get { return Blank(15, 20); } }
        internal static Bitmap Button_Down_Pressed { get { return Blank(15, 20); } }
        internal static Bitmap Button_Up_Hover { get { return Blank(15, 20); } }
        internal static Bitmap Button_Up_Pressed { get { return Blank(15, 20); } }
        internal static Bitmap call1 { get { return Blank(24, 24); } }
        internal static Bitmap call13 { get { return Blank(16, 16); } }
        internal static Bitmap call14 { get { return Blank(62, 62); } }
        internal static Bitmap call1__2_ { get { return Blank(140, 186); } }
        internal static Bitmap call23 { get { return Blank(62, 62); } }
        internal static Bitmap call2__2_ { get { return Blank(140, 186); } }
        internal static Bitmap call33 { get { return Blank(62, 62); } }
        internal static Bitmap call3__2_ { get { return Blank(140, 186); } }
        internal static Bitmap call44 { get { return Blank(62, 62); } }
        internal static Bitmap cancel1 { get { return Blank(20, 20); } }
        internal static Bitmap cancel2 { get { return Blank(20, 20); } }
        internal static Bitmap cancel3 { get { return Blank(20, 20); } }
        internal static Bitmap clock { get { return Blank(29, 24); } }
        internal static Bitmap common { get { return Blank(16, 16); } }
        internal static Bitmap common_message { get { return Blank(16, 16); } }
        internal static Bitmap Consumption { get { return Blank(16, 16); } }
        internal static Bitmap contact { get { return Blank(16, 16); } }
        internal static Bitmap contact1 { get { return Blank(24, 24); } }
        internal static Bitmap Contact_Edit { get { return Blank(16, 16); } }
        internal static Bitmap Contact_FSend { get { return Blank(16, 16); } }
        internal static Bitmap Contact_IsExist { get { return Blank(40, 40); } }
        internal static Bitmap Contact_New_group { get { return Blank(16, 16); } }
        internal static Bitmap Contact_New_man { get { return Blank(16, 16); } }
        internal static Bitmap Contact_NoExist { get { return Blank(96, 96); } }
        /// <summary>
        /// The three 119 x 28 states share one size, so swapping them on a button keeps its layout.
        /// Normal has no state word and takes the base colour.
        /// </summary>
        internal static Bitmap Create_TemplateType_Hover { get { return Blank(119, 28); } }
        internal static Bitmap Create_TemplateType_Normal { get { return Blank(119, 28); } }
        internal static Bitmap Create_TemplateType_Pressed { get { return Blank(119, 28); } }
        internal static Bitmap customers { get { return Blank(16, 16); } }
        internal static Bitmap dustbin { get { return Blank(16, 16); } }
        internal static Bitmap edit_all { get { return Blank(16, 16); } }
        internal static Bitmap editc1 { get { return Blank(16, 16); } }
        internal static Bitmap Flag_Blank { get { return Blank(16, 16); } }
        internal static Bitmap Flag_Null { get { return Blank(16, 16); } }
        internal static Bitmap Folder_Closed { get { return Blank(16, 16); } }
        internal static Bitmap FSend { get { return Blank(16, 16); } }
        internal static Bitmap guide11 { get { return Blank(62, 62); } }
        internal static Bitmap guide21 { get { return Blank(62, 62); } }
        internal static Bitmap guide31 { get { return Blank(62, 62); } }
        internal static Bitmap Hang_up { get { return Blank(16, 16); } }
        /// <summary>
        /// The four hang-up images use all three colour checks plus the base, each at 62 x 62:
        /// Disable gives grey, Normal the base colour, Over the hover colour and Press the press
        /// colour.
        /// </summary>
        internal static Bitmap hangupDisable { get { return Blank(62, 62); } }
        internal static Bitmap hangupNormal { get { return Blank(62, 62); } }
        internal static Bitmap hangupOver { get { return Blank(62, 62); } }
        internal static Bitmap hangupPress { get { return Blank(62, 62); } }
        internal static Bitmap help1 { get { return Blank(62, 62); } }
        internal static Bitmap help2 { get { return Blank(62, 62); } }
        internal static Bitmap help3 { get { return Blank(62, 62); } }
        internal static Bitmap help4 { get { return Blank(62, 62); } }
        internal static Bitmap home1 { get { return Blank(24, 24); } }
        internal static Bitmap Icon_AnwseredCall { get { return Blank(16, 16); } }
        internal static Bitmap Icon_Call_In { get { return Blank(16, 16); } }
        internal static Bitmap Icon_Call_Out { get { return Blank(16, 16); } }
        internal static Bitmap Icon_Calling { get { return Blank(16, 16); } }
        internal static Bitmap Icon_MissedCall { get { return Blank(16, 16); } }
        internal static Bitmap Import_export1 { get { return Blank(62, 62); } }
        internal static Bitmap Import_export2 { get { return Blank(62, 62); } }
        internal static Bitmap Import_export3 { get { return Blank(62, 62); } }
        internal static Bitmap Integral { get { return Blank(16, 16); } }
        internal static Bitmap job1 { get { return Blank(24, 24); } }
        internal static Bitmap KD_Alert_Sign { get { return Blank(42, 42); } }
        /// <summary>
        /// 750 x 367 x 4 = 1,101,000 bytes per read, the largest bitmap in this class, slightly
        /// above _1440.
        /// </summary>
        internal static Bitmap KD_BG { get { return Blank(750, 367); } }
        /// <summary>
        /// The Off and ON images follow the same rule: the Hover names get the hover colour and the
        /// Normal names the base colour. The capital ON in a name matches no check.
        /// </summary>
        internal static Bitmap KD_InformAera_Btn_Off_Hover { get { return Blank(84, 26); } }
        internal static Bitmap KD_InformAera_Btn_Off_Normal { get { return Blank(84, 26); } }
        internal static Bitmap KD_InformAera_Btn_ON_Hover { get { return Blank(84, 26); } }
        internal static Bitmap KD_InformAera_Btn_ON_Normal { get { return Blank(84, 26); } }
        internal static Bitmap KD_InformAera_Step1 { get { return Blank(62, 62); } }
        internal static Bitmap KD_InformAera_Step2 { get { return Blank(62, 62); } }
        internal static Bitmap KD_InformAera_Step3 { get { return Blank(62, 62); } }
        internal static Bitmap KD_InformAera_Step4 { get { return Blank(62, 62); } }
        internal static Bitmap KD_InformAera_Step5 { get { return Blank(62, 62); } }
        internal static Bitmap KD_InformAera_Step6 { get { return Blank(62, 62); } }
        internal static Bitmap KD_SmallBtn_Add { get { return Blank(16, 16); } }
        internal static Bitmap KD_SmallBtn_Template { get { return Blank(16, 16); } }
        internal static Bitmap KD_Table_Delete { get { return Blank(16, 16); } }
        internal static Bitmap KD_Table_Set { get { return Blank(16, 16); } }
        /// <summary>
        /// Each LDTP button group has Hover, Normal and Pressed images at 80 x 29. The five groups
        /// here give fifteen bitmaps in three colours.
        /// </summary>
        internal static Bitmap LDTP_UserHead_Btn_DBSX_Hover { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_DBSX_Normal { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_DBSX_Pressed { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextDay_Hover { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextDay_Normal { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextDay_Pressed { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextWeek_Hover { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextWeek_Normal { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_NextWeek_Pressed { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_ThisWeek_Hover { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_ThisWeek_Normal { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_ThisWeek_Pressed { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_Today_Hover { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_Today_Normal { get { return Blank(80, 29); } }
        internal static Bitmap LDTP_UserHead_Btn_Today_Pressed { get { return Blank(80, 29); } }
        internal static Bitmap Learning_center1 { get { return Blank(62, 62); } }
        internal static Bitmap Learning_center2 { get { return Blank(62, 62); } }
        internal static Bitmap Learning_center3 { get { return Blank(62, 62); } }
        /// <summary>
        /// The four Logon images hold no state word, so all four come out identical, in the base
        /// colour at 64 x 29.
        /// </summary>
        internal static Bitmap Logon1 { get { return Blank(64, 29); } }
        internal static Bitmap Logon2 { get { return Blank(64, 29); } }
        internal static Bitmap Logon3 { get { return Blank(64, 29); } }
        internal static Bitmap Logon4 { get { return Blank(64, 29); } }
        internal static Bitmap look { get { return Blank(16, 16); } }
        internal static Bitmap mail1__2_ { get { return Blank(140, 186); } }
        internal static Bitmap mail2__2_ { get { return Blank(140, 186); } }
        internal static Bitmap mail3__2_ { get { return Blank(140, 186); } }
        internal static Bitmap mail4__2_ { get { return Blank(140, 186); } }
        internal static Bitmap Mail_24 { get { return Blank(24, 24); } }
        internal static Bitmap Main_Line { get { return Blank(1, 51); } }
        /// <summary>
        /// Each service button has four states: Disable is grey, HighLight shares the press colour
        /// (110, 140, 190), Hover gets the hover colour and Normal the base colour.
        /// </summary>
        internal static Bitmap Main_OnlineService_Disable { get { return Blank(62, 62); } }
        internal static Bitmap Main_OnlineService_HighLight { get { return Blank(62, 62); } }
        internal static Bitmap Main_OnlineService_Hover { get { return Blank(62, 62); } }
        internal static Bitmap Main_OnlineService_Normal { get { return Blank(62, 62); } }
        internal static Bitmap Main_PhoneService_Disable { get { return Blank(62, 62); } }
        internal static Bitmap Main_PhoneService_HighLight { get { return Blank(62, 62); } }
        internal static Bitmap Main_PhoneService_Hover { get { return Blank(62, 62); } }
        internal static Bitmap Main_PhoneService_Normal { get { return Blank(62, 62); } }
        internal static Bitmap Main_QQService_Disable { get { return Blank(62, 62); } }
        internal static Bitmap Main_QQService_HighLight { get { return Blank(62, 62); } }
        internal static Bitmap Main_QQService_Hover { get { return Blank(62, 62); } }
        internal static Bitmap Main_QQService_Normal { get { return Blank(62, 62); } }
        internal static Bitmap Make_Call { get { return Blank(16, 16); } }
        /// <summary>
        /// Make_Call and Make_Call_Hover are both 16 x 16 and differ only in colour: base versus
        /// hover.
        /// </summary>
        internal static Bitmap Make_Call_Hover { get { return Blank(16, 16); } }
        internal static Bitmap man { get { return Blank(66, 63); } }
        internal static Bitmap mane { get { return Blank(96, 96); } }
        internal static Bitmap memo1 { get { return Blank(24, 24); } }
        internal static Bitmap Menu_Contactor_20 { get { return Blank(20, 20); } }
        internal static Bitmap Menu_SMS_20 { get { return Blank(20, 20); } }
        internal static Bitmap message1 { get { return Blank(24, 24); } }
        internal static Bitmap message11 { get { return Blank(62, 62); } }
        internal static Bitmap message12 { get { return Blank(16, 16); } }
        internal static Bitmap message2 { get { return Blank(62, 62); } }
        internal static Bitmap message3 { get { return Blank(62, 62); } }
        internal static Bitmap message4 { get { return Blank(62, 62); } }
        internal static Bitmap missed_call { get { return Blank(16, 16); } }
        internal static Bitmap money1 { get { return Blank(24, 24); } }
        internal static Bitmap money_message { get { return Blank(16, 16); } }
        internal static Bitmap new_man { get { return Blank(16, 16); } }
        internal static Bitmap no1 { get { return Blank(16, 16); } }
        internal static Bitmap ok { get { return Blank(16, 16); } }
        internal static Bitmap on { get { return Blank(16, 16); } }
        internal static Bitmap out_call { get { return Blank(16, 16); } }
        internal static Bitmap past { get { return Blank(16, 16); } }
        internal static Bitmap phone { get { return Blank(46, 46); } }
        /// <summary>
        /// The four 150 x 40 states map Disactive to grey, Hover and Pressed to their own colours,
        /// and Normal to the base. Disactive is matched as its own word, since it does not contain
        /// Disable.
        /// </summary>
        internal static Bitmap PhoneService_MakeCall_Disactive { get { return Blank(150, 40); } }
        internal static Bitmap PhoneService_MakeCall_Hover { get { return Blank(150, 40); } }
        internal static Bitmap PhoneService_MakeCall_Normal { get { return Blank(150, 40); } }
        internal static Bitmap PhoneService_MakeCall_Pressed { get { return Blank(150, 40); } }
        internal static Bitmap products { get { return Blank(16, 16); } }
        internal static Bitmap qq { get { return Blank(40, 40); } }
        internal static Bitmap received_call { get { return Blank(16, 16); } }
        internal static Bitmap reduction1 { get { return Blank(24, 24); } }
        internal static Bitmap reduction2 { get { return Blank(24, 24); } }
        internal static Bitmap reduction3 { get { return Blank(24, 24); } }
        internal static Bitmap renmin1 { get { return Blank(140, 186); } }
        internal static Bitmap renmin2 { get { return Blank(140, 186); } }
        internal static Bitmap renmin3 { get { return Blank(140, 186); } }
        internal static Bitmap Sales { get { return Blank(16, 16); } }
        internal static Bitmap Send_SMS { get { return Blank(16, 16); } }
        internal static Bitmap Send_SMS_Hover { get { return Blank(16, 16); } }
        internal static Bitmap SendSMS_Review_Phone { get { return Blank(214, 335); } }
        internal static Bitmap SendSMS_Template_Btn_Edit { get { return Blank(16, 16); } }
        internal static Bitmap SendSMS_Template_Hot { get { return Blank(16, 16); } }
        internal static Bitmap SendSMS_Template_new { get { return Blank(16, 16); } }
        internal static Bitmap SizeGrip { get { return Blank(16, 16); } }
        internal static Bitmap Sms_Reply { get { return Blank(16, 16); } }
        internal static Bitmap SmsTemplateCategoryBg { get { return Blank(16, 16); } }
        internal static Bitmap SmsTemplateCategoryBg_blue { get { return Blank(16, 16); } }
        internal static Bitmap System_set1 { get { return Blank(62, 62); } }
        internal static Bitmap System_set2 { get { return Blank(62, 62); } }
        internal static Bitmap System_set3 { get { return Blank(62, 62); } }
        internal static Bitmap tel11 { get { return Blank(140, 186); } }
        internal static Bitmap tel21 { get { return Blank(140, 186); } }
        internal static Bitmap tel31 { get { return Blank(140, 186); } }
        internal static Bitmap tel41 { get { return Blank(140, 186); } }
        internal static Bitmap Tel5 { get { return Blank(16, 16); } }
        internal static Bitmap tel_sales { get { return Blank(16, 16); } }
        internal static Bitmap this_week1 { get { return Blank(16, 16); } }
        internal static Bitmap today1 { get { return Blank(16, 16); } }
        internal static Bitmap today2 { get { return Blank(16, 16); } }
        /// <summary>
        /// The collapse and expand images share the base colour and size, so they render the same.
        /// </summary>
        internal static Bitmap TreeOrList_Collapse { get { return Blank(16, 16); } }
        internal static Bitmap TreeOrList_Expand { get { return Blank(16, 16); } }
        internal static Bitmap user1 { get { return Blank(137, 186); } }
        internal static Bitmap user2 { get { return Blank(137, 186); } }
        internal static Bitmap user3 { get { return Blank(137, 186); } }
        internal static Bitmap wait { get { return Blank(16, 16); } }
        internal static Bitmap warn { get { return Blank(38, 35); } }
        internal static Bitmap Warning_16 { get { return Blank(16, 16); } }
        internal static Bitmap Workgroup { get { return Blank(16, 16); } }
        /// <summary>
        /// Custmized and Public each give Hover, Normal and Pressed images at 88 x 31, coloured
        /// hover, base and press in that order.
        /// </summary>
        internal static Bitmap XTSZ_SMSTemplate_Btn_Custmized_Hover { get { return Blank(88, 31); } }
        internal static Bitmap XTSZ_SMSTemplate_Btn_Custmized_Normal { get { return Blank(88, 31); } }
        internal static Bitmap XTSZ_SMSTemplate_Btn_Custmized_Pressed { get { return Blank(88, 31); } }
        internal static Bitmap XTSZ_SMSTemplate_Btn_Public_Hover { get { return Blank(88, 31); } }
        internal static Bitmap XTSZ_SMSTemplate_Btn_Public_Normal { get { return Blank(88, 31); } }
        internal static Bitmap XTSZ_SMSTemplate_Btn_Public_Pressed { get { return Blank(88, 31); } }
        internal static Bitmap yes { get { return Blank(49, 52); } }
        /// <summary>
        /// Names spelled in Chinese characters contain none of the Latin state words, so every
        /// image from here to the end takes the base colour, and only the size varies.
        /// </summary>
        internal static Bitmap 下周 { get { return Blank(16, 16); } }
        internal static Bitmap 下周1 { get { return Blank(16, 16); } }
        internal static Bitmap 今天 { get { return Blank(16, 16); } }
        internal static Bitmap 今天1 { get { return Blank(16, 16); } }
        internal static Bitmap 分组联系人公用 { get { return Blank(16, 16); } }
        internal static Bitmap 删除 { get { return Blank(16, 16); } }
        internal static Bitmap 删除2 { get { return Blank(16, 16); } }
        internal static Bitmap 号盘图标 { get { return Blank(24, 24); } }
        internal static Bitmap 在线客服 { get { return Blank(40, 40); } }
        internal static Bitmap 完成 { get { return Blank(16, 16); } }
        internal static Bitmap 完成1 { get { return Blank(16, 16); } }
        internal static Bitmap 完成2 { get { return Blank(16, 16); } }
        internal static Bitmap 客服 { get { return Blank(40, 40); } }
        internal static Bitmap 弹屏_呼入 { get { return Blank(16, 16); } }
        internal static Bitmap 弹屏_呼出 { get { return Blank(16, 16); } }
        internal static Bitmap 弹屏_挂断 { get { return Blank(16, 16); } }
        internal static Bitmap 明天 { get { return Blank(16, 16); } }
        internal static Bitmap 明天1 { get { return Blank(16, 16); } }
        internal static Bitmap 普通 { get { return Blank(16, 16); } }
        internal static Bitmap 本周 { get { return Blank(16, 16); } }
        internal static Bitmap 本周1 { get { return Blank(16, 16); } }
        internal static Bitmap 温馨提示__2_ { get { return Blank(21, 21); } }
        internal static Bitmap 自定义 { get { return Blank(16, 16); } }
        internal static Bitmap 通话 { get { return Blank(16, 16); } }
        internal static Bitmap 首页左侧报表图片替换 { get { return Blank(24, 24); } }

        #endregion
    }
}
