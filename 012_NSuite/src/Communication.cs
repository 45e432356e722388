/*
 * Declares a handler type and an event for outgoing calls. It also offers methods for sending a
 * text message to one number or to a list of numbers, and a static method for dialing a number.
 */
using System;
using ElraTra.NSuite.Common.Global;
namespace NSuite
{
    /// <summary>
    /// 公用方法，方法的命名采用：方法字母首字母大写，其余小写，单词之间无空格的形式
    /// </summary>
    public class Communication
    {
        public delegate void CallOutEventHandler(object sender, string called);
        public event Communication.CallOutEventHandler CallOutEvent;

        /// <summary>
        /// 单信息单号码短信息命令
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="Content"></param>
        public void SendSms(String tel, String Content)
        {
        }
        public void SendSms(String[] tel, String Content){

           
        }

        /// <summary>
        /// 拨出电话
        /// </summary>
        /// <param name="called"></param>
         public static void CallOut(String called)
        {
            
        }
    }
}
