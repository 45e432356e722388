/*
 * Event data carrying one text message, set at construction and read back through LogMsg.
 */
using System;

namespace CommonAutoUpdate
{
    public class UpdateMsgEventArgs : EventArgs
    {
        private string _strMsg;
        public UpdateMsgEventArgs(string strMsg)
        {
            _strMsg = strMsg;
        }
        public string LogMsg
        {
            get
            {
                return _strMsg;
            }
        }
    }
}
