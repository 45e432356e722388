/*
 * Lists three history kinds as enum values: BoundHist, ConsumeHist and SmsHist.
 */
using System.Windows.Forms;
using NSuite.Login;

namespace NSuite.ConsumeHistoryControl
{
    public enum ShowType { BoundHist, ConsumeHist, SmsHist }
}
