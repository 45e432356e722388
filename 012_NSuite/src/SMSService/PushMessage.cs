using System.Web.Services;

namespace NSuite.SMSService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void sendSMSCompletedEventHandler(object sender, sendSMSCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void cancelScheduledSMSCompletedEventHandler(object sender, cancelScheduledSMSCompletedEventArgs e);
}
